namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de retorno da consulta de populações personalizadas pelo NET
    /// </summary>
    public class DadosPersonalizacaoNET
    {
        /// <summary>
        /// Indica se a população possui hiperautomação financeira
        /// </summary>
        public bool PossuiHiperautomacaoFinanceira { get; set; }
    }
}
