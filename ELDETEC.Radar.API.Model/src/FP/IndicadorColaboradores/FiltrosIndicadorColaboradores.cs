using System;
using System.Collections.Generic;
using ELDETEC.Radar.API.Model.FP.Ferias;

namespace ELDETEC.Radar.API.Model.FP.IndicadorColaboradores;

/// <summary>
/// Filter sent with the collaborators card request; the same lists both populate the filter options
/// and carry the user's selection.
/// </summary>
public class FiltroIndicadorColaboradores
{
    /// <summary>
    /// Lista consolidada de departamentos - usado tanto para popular filtros quanto para aplicar seleções
    /// </summary>
    public List<ushort> Departamentos { get; set; } = new List<ushort>();
    
    /// <summary>
    /// Lista consolidada de centros de custos - usado tanto para popular filtros quanto para aplicar seleções
    /// </summary>
    public List<ushort> CentrosCustos { get; set; } = new List<ushort>();
    
    /// <summary>
    /// Lista consolidada de códigos de departamentos - usado tanto para popular filtros quanto para aplicar seleções
    /// </summary>
    public List<string> ListaCodigoDepartamentos { get; set; } = new List<string>();
    
    /// <summary>
    /// Lista consolidada de códigos de centros de custos - usado tanto para popular filtros quanto para aplicar seleções
    /// </summary>
    public List<string> ListaCodigoCentroCustos { get; set; } = new List<string>();
    
    /// <summary>
    /// Both period limits are optional; either one alone is enough to make TemFiltros true.
    /// </summary>
    public DateTime? PeriodoInicial { get; set; }
    public DateTime? PeriodoFinal { get; set; }
    /// <summary>
    /// TipoPeriodo is not considered by TemDados or TemFiltros.
    /// </summary>
    public FiltroTipoPeriodoCard TipoPeriodo { get; set; }
    
    /// <summary>
    /// Determina se o filtro contém dados (pelo menos uma lista de locais de trabalho preenchida)
    /// </summary>
    public bool TemDados()
    {
        // Null lists count as empty, because a null Count makes the comparison false.
        return (Departamentos?.Count > 0 || CentrosCustos?.Count > 0 || 
                ListaCodigoDepartamentos?.Count > 0 || ListaCodigoCentroCustos?.Count > 0);
    }
    
    /// <summary>
    /// Determina se o filtro tem filtros de local de trabalho ou de data ativados
    /// </summary>
    public bool TemFiltros()
    {
        // Location lists or any period limit count as a filter. The pre-selected ids and
        // TipoLocalTrabalho do not.
        return TemDados() || PeriodoInicial.HasValue || PeriodoFinal.HasValue;
    }
    
    /// <summary>
    /// Tipo de local de trabalho a ser selecionado por padrão no gauge
    /// </summary>
    public FiltroTipoLocalTrabalhoCard TipoLocalTrabalho { get; set; }
    
    /// <summary>
    /// ID da filial pré-selecionado
    /// </summary>
    public ushort? IdFilial { get; set; }
    
    /// <summary>
    /// ID do departamento pré-selecionado
    /// </summary>
    public ushort? IdDepartamento { get; set; }
    
    /// <summary>
    /// ID do centro de custo pré-selecionado
    /// </summary>
    public ushort? IdCentroCusto { get; set; }
}

/// <summary>
/// Same shape as the request filter, used for the filter returned to the client.
/// </summary>
public class FiltroRetornoIndicadorColaboradores : FiltroIndicadorColaboradores
{
}
