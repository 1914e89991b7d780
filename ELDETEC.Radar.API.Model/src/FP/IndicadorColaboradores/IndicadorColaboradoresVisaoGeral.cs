using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model.FP.Ferias;

namespace ELDETEC.Radar.API.Model.FP.IndicadorColaboradores;

/// <summary>
/// Holds one indicator per work location and is rebuilt in place by GerarIndicadoresPorFiltro, so
/// after a call the list holds only locations of the chosen type.
/// </summary>
public class IndicadorColaboradoresVisaoGeral
{
    /// <summary>
    /// Lista de indicadores de colaboradores agrupados por local de trabalho
    /// </summary>
    public List<IndicadorColaboradores> Indicadores { get; set; } = new();

    /// <summary>
    /// Gera múltiplos indicadores a partir dos registros atuais,
    /// separando por tipo de local de trabalho (filial, departamento ou centro de custo)
    /// </summary>
    public void GerarIndicadoresPorFiltro(FiltroTipoLocalTrabalhoCard tipoFiltro)
    {
        // An empty or null list is left untouched, so callers get the same instance back with
        // nothing generated.
        if (Indicadores == null || Indicadores.Count == 0)
            return;
            
        // The originals must be copied before Clear, because the grouping below reads from this
        // copy while new indicators are added to Indicadores.
        var indicadoresOriginais = new List<IndicadorColaboradores>(Indicadores);
        // Totals come from the first record only and are copied unchanged into every generated
        // indicator; with no gauge on that record they fall back to 0.
        var totalAtivos = Indicadores.FirstOrDefault()?.Gauge?.TotalEmpregadosAtivos ?? 0;
        var capacidadeTotal = Indicadores.FirstOrDefault()?.Gauge?.CapacidadeTotal ?? 0;
        // From here Indicadores is empty and refills only from the grouped copy.
        Indicadores.Clear();

        switch (tipoFiltro)
        {
            // The general view groups by branch; branches with no name are kept under the label
            // "Filial sem nome" instead of being dropped.
            case FiltroTipoLocalTrabalhoCard.Geral:
                GerarIndicadoresPorTipo(indicadoresOriginais, "Filial", totalAtivos, capacidadeTotal, 
                    i => i.TipoLocalTrabalho == "Filial", 
                    i => string.IsNullOrEmpty(i.NomeLocalTrabalho) ? "Filial sem nome" : i.NomeLocalTrabalho);
                break;
                
            // Departments without a name are filtered out, unlike branches, so they never get an
            // indicator.
            case FiltroTipoLocalTrabalhoCard.Departamento:
                GerarIndicadoresPorTipo(indicadoresOriginais, "Departamento", totalAtivos, capacidadeTotal, 
                    i => i.TipoLocalTrabalho == "Departamento" && !string.IsNullOrEmpty(i.NomeLocalTrabalho), 
                    i => i.NomeLocalTrabalho);
                break;
                
            // The type string "CentroCusto" must match TipoLocalTrabalho exactly; any other
            // spelling yields no groups.
            case FiltroTipoLocalTrabalhoCard.CentroCusto:
                GerarIndicadoresPorTipo(indicadoresOriginais, "CentroCusto", totalAtivos, capacidadeTotal, 
                    i => i.TipoLocalTrabalho == "CentroCusto" && !string.IsNullOrEmpty(i.NomeLocalTrabalho), 
                    i => i.NomeLocalTrabalho);
                break;
                
            // Unmapped filter values behave exactly like Geral.
            default:
                // Para casos não mapeados, assumir Filial como padrão
                GerarIndicadoresPorTipo(indicadoresOriginais, "Filial", totalAtivos, capacidadeTotal, 
                    i => i.TipoLocalTrabalho == "Filial", 
                    i => string.IsNullOrEmpty(i.NomeLocalTrabalho) ? "Filial sem nome" : i.NomeLocalTrabalho);
                break;
        }
    }
    
    /// <summary>
    /// Método auxiliar para gerar indicadores agrupados por tipo de local de trabalho
    /// </summary>
    private void GerarIndicadoresPorTipo(List<IndicadorColaboradores> indicadoresOriginais, 
        string tipoLocalTrabalho, long totalAtivos, uint capacidadeTotal,
        Func<IndicadorColaboradores, bool> filtro,
        Func<IndicadorColaboradores, string> seletorNome)
    {
        // Agrupar por nome E IdLocalTrabalho para evitar duplicatas
        var grupos = indicadoresOriginais
            .Where(filtro)
            .GroupBy(i => new { Nome = seletorNome(i), i.IdLocalTrabalho })
            .OrderBy(g => g.Key.Nome);
            
        // Groups whose three counts are all zero are skipped, so the result can end up empty even
        // when groups exist.
        foreach (var grupo in grupos)
        {
            // Each group key pairs name with IdLocalTrabalho, so two locations sharing a name but
            // not an id stay separate indicators.
            var indicador = CriarIndicador(grupo, tipoLocalTrabalho, totalAtivos, capacidadeTotal);
            if (indicador != null)
                Indicadores.Add(indicador);
        }
        
        // Se não encontrou dados mas há grupos, criar indicador vazio
        if (Indicadores.Count == 0 && grupos.Any())
        {
            // Only the first group by name order gets an all-zero indicator, keeping at least one
            // card with its permissions visible. The query is re-enumerated here, not cached.
            var primeiroGrupo = grupos.First();
            Indicadores.Add(CriarIndicadorVazio(primeiroGrupo, tipoLocalTrabalho, totalAtivos, capacidadeTotal));
        }
    }
    
    /// <summary>
    /// Cria indicador a partir de um grupo de registros
    /// </summary>
    private IndicadorColaboradores CriarIndicador(IGrouping<object, IndicadorColaboradores> grupo, 
        string tipoLocalTrabalho, long totalAtivos, uint capacidadeTotal)
    {
        // Soma os indicadores de todos os registros do grupo agrupados
        var totalAfastados = grupo.Sum(i => i.Indicadores?.Afastados ?? 0);
        // Records without an IndicadoresCard count as 0. Example: counts 2, null and 3 give 5.
        var totalAdmitidos = grupo.Sum(i => i.Indicadores?.Admitidos ?? 0);
        var totalDemitidos = grupo.Sum(i => i.Indicadores?.Demitidos ?? 0);
        
        // Pular grupos com todos os indicadores zerados
        if (totalAfastados == 0 && totalAdmitidos == 0 && totalDemitidos == 0)
            return null;
                
        // The key is an anonymous type, so its members are read through dynamic.
        return CriarIndicadorBase(tipoLocalTrabalho, ((dynamic)grupo.Key).Nome, ((dynamic)grupo.Key).IdLocalTrabalho,
            totalAtivos, capacidadeTotal, totalAfastados, totalAdmitidos, totalDemitidos, grupo.FirstOrDefault()?.Permissoes);
    }
    
    /// <summary>
    /// Cria indicador vazio baseado em permissões
    /// </summary>
    private IndicadorColaboradores CriarIndicadorVazio(IGrouping<object, IndicadorColaboradores> grupo, 
        string tipoLocalTrabalho, long totalAtivos, uint capacidadeTotal)
    {
        // Same key access as CriarIndicador, with all counts forced to 0.
        return CriarIndicadorBase(tipoLocalTrabalho, ((dynamic)grupo.Key).Nome, ((dynamic)grupo.Key).IdLocalTrabalho,
            totalAtivos, capacidadeTotal, 0, 0, 0, grupo.FirstOrDefault()?.Permissoes);
    }
    
    /// <summary>
    /// Método base para criar indicador com valores tipados
    /// </summary>
    private IndicadorColaboradores CriarIndicadorBase(string tipoLocalTrabalho, string nomeLocalTrabalho, 
        ushort idLocalTrabalho, long totalAtivos, uint capacidadeTotal, 
        int afastados, int admitidos, int demitidos, Permissoes permissoes)
    {
        // Permissions come from the group's first record only; differing permissions among the
        // other records are ignored.
        return new IndicadorColaboradores
        {
            TipoLocalTrabalho = tipoLocalTrabalho,
            NomeLocalTrabalho = nomeLocalTrabalho,
            IdLocalTrabalho = idLocalTrabalho,
            Gauge = new GaugeCard
            {
                TotalEmpregadosAtivos = totalAtivos,
                CapacidadeTotal = capacidadeTotal
            },
            Indicadores = new IndicadoresCard
            {
                Afastados = afastados,
                Admitidos = admitidos,
                Demitidos = demitidos
            },
            Permissoes = permissoes
        };
    }
    
    /// <summary>
    /// Verifica se existem dados no conjunto de indicadores
    /// </summary>
    public bool TemDados()
    {
        // True only after at least one indicator exists, so a generation that drops every group
        // reads as no data.
        return Indicadores != null && Indicadores.Count > 0;
    }
}
