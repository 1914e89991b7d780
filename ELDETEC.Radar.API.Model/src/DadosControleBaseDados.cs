namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Database-control state for the current base; every member is a plain settable value with no
    /// checks, so any pairing of flags can arrive.
    /// </summary>
    public class DadosControleBaseDados
    {
        public string Token { get; set; }
        public bool LiberacaoTemporaria { get; set; }
        /// <summary>
        /// Kept as a string, so no date format is enforced here.
        /// </summary>
        public string DataHoraExpiracao { get; set; }
        public string Status { get; set; }
        public bool EhProducao { get; set; }
    }

    /// <summary>
    /// Dados de vínculo com o controle de base de dados
    /// </summary>
    public class DadosVinculoControleBaseDados
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// Resposta da consulta de existência de bases de produção
    /// </summary>
    public class DadosControleBaseDadosConsultaBasesProducao
    {
        public bool TemBasesProducao { get; set; }
    }
}
