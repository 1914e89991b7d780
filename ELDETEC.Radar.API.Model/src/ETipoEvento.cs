/*
 * Event codes for panel access and card clicks; only eInvalido lies below 77, so the default 0
 * never matches a real event.
 */
namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Event codes are stored or sent as numbers, so existing values must never be renumbered; gaps
    /// in the sequence are expected.
    /// </summary>
    public enum ETipoEvento
    {
        eInvalido = 0,
        eAcesso_PainelWKRadar = 77,
        eClick_BloqueiosUsuariosCard = 78,
        eClick_CustoDecisaoNaoTomadaCard = 79,
        eClick_IndiceInovacaoCard = 80,
        eClick_ModulosAcessadosInexploradosCard = 81,

        /// <summary>
        /// Values 82 to 87 are left unassigned between the panel block and this pair.
        /// </summary>
        eAcessoCardConversaoMikFinancasRadar = 88,
        eInicioConversacaoMikFinancasRadar = 89,

        /// <summary>
        /// 90 is skipped; the configure-card block runs from 91 to 96.
        /// </summary>
        eClick_ContasAPagarConfigurarCard = 91,
        eClick_ContasAReceberConfigurarCard = 92,
        eClick_IndicadoresConfigurarCard = 93,
        eClick_SaldosHojeConfigurarCard = 94,
        eClick_FluxoDeCaixaConfigurarCard = 95,
        eClick_ConciliacaoTesourariaBancosConfigurarCard = 96,

        /// <summary>
        /// Expand-card clicks take 97 to 101, right after the configure block.
        /// </summary>
        eClick_ContasAPagarExpandeCard = 97,
        eClick_ContasAReceberExpandeCard = 98,
        eClick_FluxoDeCaixaExpandeCard = 99,
        eClick_ConciliacaoTesourariaBancosExpandeCard = 100,
        eClick_SaldosHojeExpandeCard = 101,

        /// <summary>
        /// Values 102 to 105 follow on without a gap.
        /// </summary>
        eClick_ContasAPagarMikInsightCard = 102,
        eClick_ContasAReceberMikInsightCard = 103,
        eClick_IndicadoresMikInsightCard = 104,
        eClick_ConciliacaoTesourariaBancosHiperautomacaoCard = 105,

        /// <summary>
        /// Filter clicks span 106 to 111, three per card, and 111 is the highest value in use.
        /// </summary>
        eClick_ContasAPagarFiltroVencidosCard = 106,
        eClick_ContasAPagarFiltroAPagarCard = 107,
        eClick_ContasAPagarFiltroPagosCard = 108,
        eClick_ContasAReceberFiltroVencidosCard = 109,
        eClick_ContasAReceberFiltroAReceberCard = 110,
        eClick_ContasAReceberFiltroRecebidosCard = 111,

    }
}
