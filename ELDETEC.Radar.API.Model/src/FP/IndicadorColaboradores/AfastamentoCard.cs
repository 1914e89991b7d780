using System;
using ELDETEC.Radar.API.Model.FP.Afastamentos;

namespace ELDETEC.Radar.API.Model.FP.IndicadorColaboradores;

/// <summary>
/// Card específico para afastamentos de colaboradores
/// </summary>
public class AfastamentoCard : CardBase
{
    /// <summary>
    /// Código do funcionário
    /// </summary>
    public string Codigo { get; set; }
    
    /// <summary>
    /// Data de início do afastamento
    /// </summary>
    public DateTime DataInicio { get; set; }
    
    /// <summary>
    /// Data de término do afastamento
    /// </summary>
    public DateTime? DataTermino { get; set; }
    
    /// <summary>
    /// Data de retorno do afastamento
    /// </summary>
    public DateTime? DataRetorno { get; set; }
    
    /// <summary>
    /// Tipo do afastamento
    /// </summary>
    public string TipoAfastamento { get; set; }
    
    /// <summary>
    /// Stores the already converted text; the getter never converts again.
    /// </summary>
    private string _motivoAfastamento;
    
    /// <summary>
    /// Motivo do afastamento (convertido de enum para string legível)
    /// </summary>
    public string MotivoAfastamento 
    { 
        // Returns the description when the assigned value parsed as the enum, or the raw text
        // otherwise.
        get => _motivoAfastamento; 
        set 
        {
            // Null and empty values are stored as given, without attempting conversion.
            if (string.IsNullOrEmpty(value))
            {
                _motivoAfastamento = value;
                return;
            }
            
            // Tenta converter de enum para string
            if (Enum.TryParse<TipoSituacaoAvisoVencimento>(value, out var enumValue))
            {
                // Enum.TryParse also accepts numeric strings, so a number is converted to a
                // description too.
                _motivoAfastamento = enumValue.GetDescricao();
            }
            else
            {
                // Text that is not an enum name is kept verbatim as the reason.
                _motivoAfastamento = value;
            }
        }
    }
    
    /// <summary>
    /// Indica se o afastamento é considerado dia completo
    /// </summary>
    public bool ConsideradoDiaCompleto { get; set; }
}
