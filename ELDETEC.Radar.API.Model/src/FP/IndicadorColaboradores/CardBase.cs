namespace ELDETEC.Radar.API.Model.FP.IndicadorColaboradores;

/// <summary>
/// Classe base com propriedades comuns para todos os cards de colaboradores
/// </summary>
public abstract class CardBase
{
    /// <summary>
    /// Identificador único do card
    /// </summary>
    public uint Id { get; set; }
    
    /// <summary>
    /// Nome completo do funcionário
    /// </summary>
    public string NomeEmpregado { get; set; }
    
    /// <summary>
    /// Código/matrícula do empregado
    /// </summary>
    public uint CodigoEmpregado { get; set; }
    
    /// <summary>
    /// Nome do departamento
    /// </summary>
    public string Departamento { get; set; }
    
    /// <summary>
    /// Nome do centro de custo
    /// </summary>
    public string CentroCusto { get; set; }
    
    /// <summary>
    /// Nome da filial
    /// </summary>
    public string Filial { get; set; }
    
    /// <summary>
    /// ID do funcionário
    /// </summary>
    public ushort IdFuncionario { get; set; }
}
