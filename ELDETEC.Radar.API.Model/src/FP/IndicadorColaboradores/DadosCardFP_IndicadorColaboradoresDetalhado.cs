using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.FP.IndicadorColaboradores;

/// <summary>
/// Detail payload of the card, with one list per movement kind.
/// </summary>
public class DadosCardFP_IndicadorColaboradoresDetalhado
{
    /// <summary>
    /// Lista de admissões encontradas no período
    /// </summary>
    public List<AdmissaoCard> Admissoes { get; set; } = new();
    
    /// <summary>
    /// Lista de demissões encontradas no período
    /// </summary>
    public List<DemissaoCard> Demissoes { get; set; } = new();
    
    /// <summary>
    /// Lista de afastamentos encontrados no período
    /// </summary>
    public List<AfastamentoCard> Afastamentos { get; set; } = new();
    
    /// <summary>
    /// Determina se o objeto contém dados (ao menos uma lista preenchida com registros)
    /// </summary>
    public bool TemDados()
    {
        // A null list is treated as empty, so this is false only when all three lists lack
        // records.
        return (Admissoes?.Count > 0) || 
               (Demissoes?.Count > 0) || 
               (Afastamentos?.Count > 0);
    }
}
