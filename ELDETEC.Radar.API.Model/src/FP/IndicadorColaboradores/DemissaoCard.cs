using System;

namespace ELDETEC.Radar.API.Model.FP.IndicadorColaboradores;

/// <summary>
/// Card específico para demissões de colaboradores
/// </summary>
public class DemissaoCard : CardBase
{
    /// <summary>
    /// Data de demissão/rescisão do funcionário
    /// </summary>
    public DateTime DataDemissao { get; set; }
    
    /// <summary>
    /// Motivo da demissão/rescisão
    /// </summary>
    public string MotivoDemissao { get; set; }
    
    /// <summary>
    /// ID da rescisão principal do funcionário
    /// </summary>
    public uint IdRescisao { get; set; }
}
