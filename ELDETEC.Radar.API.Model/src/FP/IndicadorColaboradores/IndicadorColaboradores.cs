using ELDETEC.Radar.API.Model.FP.Ferias;

namespace ELDETEC.Radar.API.Model.FP.IndicadorColaboradores;

/// <summary>
/// Representa os indicadores de colaboradores para um local de trabalho específico
/// </summary>
public class IndicadorColaboradores
{
    /// <summary>
    /// Tipo do local de trabalho (Filial, Departamento, CentroCusto)
    /// </summary>
    public string TipoLocalTrabalho { get; set; }
    
    /// <summary>
    /// Nome do local de trabalho
    /// </summary>
    public string NomeLocalTrabalho { get; set; }
    
    /// <summary>
    /// ID do local de trabalho
    /// </summary>
    public ushort IdLocalTrabalho { get; set; }
    
    /// <summary>
    /// Dados do gauge (empregados ativos e capacidade total)
    /// </summary>
    public GaugeCard Gauge { get; set; }
    
    /// <summary>
    /// Indicadores de colaboradores (afastados, admitidos, demitidos)
    /// </summary>
    public IndicadoresCard Indicadores { get; set; }
    
    /// <summary>
    /// Permissões do usuário para visualizar informações
    /// </summary>
    public Permissoes Permissoes { get; set; }
}

/// <summary>
/// Permissões consolidadas do usuário para indicadores de colaboradores
/// </summary>
public class Permissoes
{
    /// <summary>
    /// Se o usuário pode visualizar informações de afastados
    /// </summary>
    public bool Afastados { get; set; } = true;
    
    /// <summary>
    /// Se o usuário pode visualizar informações de admitidos
    /// </summary>
    public bool Admitidos { get; set; } = true;
    
    /// <summary>
    /// Se o usuário pode visualizar informações de demitidos
    /// </summary>
    public bool Demitidos { get; set; } = true;
}

/// <summary>
/// Indicadores de colaboradores (contadores)
/// </summary>
public class IndicadoresCard
{
    /// <summary>
    /// Sums of the grouped records' counts; a location whose three values are all 0 is never
    /// generated, apart from the single empty fallback indicator.
    /// </summary>
    public int Afastados { get; set; }
    public int Admitidos { get; set; }
    public int Demitidos { get; set; }
}

/// <summary>
/// Card para exibir dados do gauge no indicador de colaboradores
/// </summary>
public class GaugeCard
{
    /// <summary>
    /// Total de empregados ativos
    /// </summary>
    public long TotalEmpregadosAtivos { get; set; }
    
    /// <summary>
    /// Capacidade total de vagas
    /// </summary>
    public uint CapacidadeTotal { get; set; }
}
