using System;

namespace ELDETEC.Radar.API.Model.FP.IndicadorColaboradores;

/// <summary>
/// Card específico para admissões de colaboradores
/// </summary>
public class AdmissaoCard : CardBase
{
    /// <summary>
    /// Data de admissão do funcionário
    /// </summary>
    public DateTime DataAdmissao { get; set; }
    
    /// <summary>
    /// Cargo do funcionário na admissão
    /// </summary>
    public string Cargo { get; set; }
}
