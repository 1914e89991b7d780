namespace ELDETEC.Radar.API.Model
{
    public enum EGrupoCardPersonalizado
    {
        eInvalido = 0,
        WK_EXTERNAL_PRIVADO = 1,
        WK_EXTERNAL_COMPARTILHADO = 2,
    }
    /// <summary>
    /// Values are bit flags: eFT_CM_CF = 13 is 1 + 4 + 8, that is eCOMERCIAL, ePDV and eCOMPRAS
    /// together, and eTodos = 0 sets no bit. New modules must use an unused power of two.
    /// </summary>
    public enum EModulosFiltroNaturezaOperacao
    {
        eTodos = 0,
        eCOMERCIAL = 1,
        eFISCAL = 2,
        ePDV = 4,
        eCOMPRAS = 8,
        eFT_CM_CF = 13,
        Nenhum = eTodos,
        Fiscal = eFISCAL,
        Compras = eCOMPRAS,
    }

    /// <summary>
    /// Nenhum is -1 rather than 0, so a default-initialized value (0) is not a valid plan.
    /// </summary>
    public enum EPlanoMIKEspecialista
    {
        Nenhum = -1,
        Trial = 1,
        Starter = 2,
        Premium = 3,
        Enterprise = 4
    }

    public enum ETipoAlerta
    {
        eInvalido = 0,
        WORKSPACE = 1,
        CONTEUDOEXTERNO = 2
    }

    public enum ETipoCardBloqueio
    {
        Nenhum = 0,
        SemModulo = 1,
        SemPermissao = 2,
    }

    public enum ETipoCardFrontEnd
    {
        Invalido = 0,
        Main = 1,
        Header = 2,
        Custom = 3,
        External = 4
    }

    public enum ETipoConta
    {
        Cedente = 0,
        Sacado = 1,
        Representante = 2,
        Cliente = 3,
        Fornecedor = 4,
        Transportadora = 5,
        SaidaRecursos = 6,
        Gerencial = 7,
        ClienteFornecedor = 8,
        Banco = 9,
        Contabil = 10,
        xTpAtivoCirculante = 11,
        xTpAtivoPermanente = 12,
        xTpCustos = 13,
        xTpDespesas = 14,
        xTpPatrimonioLiquido = 15,
        xTpPassivoCirculante = 16,
        xTpPassivoExigivelLongoPrazo = 17,
        xTpRealizavelLongoPrazo = 18,
        xTpReceitas = 19,
        xTpReceitasDespesasFinanceiras = 20,
        xTpResultadoAposImposto = 21,
        // Short names of Sacado and Cedente, as the finance cards call them.
        SC = Sacado,
        CD = Cedente
    }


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

        eAcessoCardConversaoMikFinancasRadar = 88,
        eInicioConversacaoMikFinancasRadar = 89,

        eClick_ContasAPagarConfigurarCard = 91,
        eClick_ContasAReceberConfigurarCard = 92,
        eClick_IndicadoresConfigurarCard = 93,
        eClick_SaldosHojeConfigurarCard = 94,
        eClick_FluxoDeCaixaConfigurarCard = 95,
        eClick_ConciliacaoTesourariaBancosConfigurarCard = 96,

        eClick_ContasAPagarExpandeCard = 97,
        eClick_ContasAReceberExpandeCard = 98,
        eClick_FluxoDeCaixaExpandeCard = 99,
        eClick_ConciliacaoTesourariaBancosExpandeCard = 100,
        eClick_SaldosHojeExpandeCard = 101,

        eClick_ContasAPagarMikInsightCard = 102,
        eClick_ContasAReceberMikInsightCard = 103,
        eClick_IndicadoresMikInsightCard = 104,
        eClick_ConciliacaoTesourariaBancosHiperautomacaoCard = 105,

        eClick_ContasAPagarFiltroVencidosCard = 106,
        eClick_ContasAPagarFiltroAPagarCard = 107,
        eClick_ContasAPagarFiltroPagosCard = 108,
        eClick_ContasAReceberFiltroVencidosCard = 109,
        eClick_ContasAReceberFiltroAReceberCard = 110,
        eClick_ContasAReceberFiltroRecebidosCard = 111,

    }
    

    public enum ETipoLink
    {
        eInvalido = 0,
        HTML = 1,
        URL = 2,
    }

    /// <summary>
    /// Numbers identify each offer and must stay stable; 39 is not used, so new entries should not
    /// assume the sequence is contiguous.
    /// </summary>
    public enum ETipoOportunidadeVenda
    {
        eInvalido = 0,
        eApresentaMapaCotacaoCardCotacao = 1,
        eApresentaMapaCotacaoAguardandoAcaoAutorizacaoOC = 2,
        eApresentaTrial_RadarPatrimonial = 3,
        eApresentaTrial_RadarFiscal = 4,
        eApresentaTrial_WKECF = 5,
        eApresentaTrial_IRPJLalur = 6,
        eApresentaTrial_RadarPonto = 7,
        eApresentaTrial_PontoRemoto = 8,
        eApresentaTrial_RadarQualidade = 9,
        eApresentaTrial_RadarManutencao = 10,
        eApresentaTrial_RadarGED = 11,
        eApresentaTrial_ExportacaoAutomatica = 12,
        eApresentaTrial_AtualizacaoAutomaticaIndicesBC = 13,
        eApresentaTrial_CardsPersonalizados = 14,
        eApresentaTrial_AdiantamentoViagem = 15,
        eApresentaTrial_RadarFinanceiro = 16,
        eApresentaTrial_HiperautomacaoFinanceira = 17,
        eApresentaTrial_FCI = 18,
        eApresentaTrial_MDFe = 19,
        eApresentaTrial_NfEletronica = 20,
        eApresentaTrial_ReceptorNFe = 21,
        eApresentaTrial_NFEletronica_Servico = 22,
        eApresentaTrial_RadarContabil = 23,
        eApresentaTrial_NFeWK = 24,
        eApresentaTrial_FormacaoPrecoVenda = 25,
        eApresentaTrial_RadarComercial = 26,
        eApresentaTrial_CotacaoFrete = 27,
        eApresentaTrial_ImportacaoXMLNFe = 28,
        eApresentaTrial_GestaoProcessosComerciais = 29,
        eApresentaTrial_PermiteGerarCotacaoWeb = 30,
        eApresentaTrial_ImportacaoDI = 31,
        eApresentaTrial_RadarCompras = 32,
        eApresentaTrial_RadarNFCe = 33,
        eApresentaTrial_RadarConciliacao = 34,
        eApresentaTrial_RadarEstoque = 35,
        eApresentaTrial_RadarOrcamento = 36,
        eApresentaTrial_RadarFolha = 37,
        eApresentaTrial_RadarProducao = 38,
        eApresentaTrial_OrdemMestra = 40,
        eApresentaTrial_DesenvolvimentoProduto = 41,
        eApresentaTrial_MPS = 42,
        eApresentaTrial_ProgramacaoProducao = 43,
        eApresentaTrial_RadarCustos = 44,
        eApresentaTrial_CustoIndustrial = 45,
        eApresentaTrial_RadarGerenciador = 46,
        eApresentaTrial_RadarExecutivo = 47,
        eApresentaStore_GED = 48,
        eApresentaTrial_RVI_WorkspaceMateriais = 49,
    }

    public enum ETipoTabelaPrecos
    {
        Produto = 1,
        Servico = 2
    }

    public enum ETipoTitulo
    {
        eInvalido = 0,
        eReceber = 1,
        ePagar = 2,
        // Short names, as the finance cards call them.
        CR = eReceber,
        CP = ePagar
    }

    public enum EWKRadarPreviewFeature
    {
        eNenhum = 0,
        eIAWKHelp = 1
    }

    public enum StatusControleBaseDados
    {
        Invalido = 0,
        DesvinculadoUsuario = 1,
        CanceladoPorNovoVinculo = 2,
        CanceladoPortal = 3,
        DadosInconsistentes = 4,
        FalhaComunicacao = 5,
        LiberacaoTemporariaExpirada = 6,
        Producao = 7
    }

    public enum TipoCadastroConta
    {
        Invalido = 0,
        Titulo = 1,
        Analitico = 2
    }

    public enum TipoCadastroProdutoServico
    {
        Invalido = 0,
        Titulo = 1,
        Analitico = 2
    }

    public enum TipoCaracteristica
    {
        TomadorServico = 1,
        ObraConstrucaoCivil = 2,
        Filial = 3,
        Geral = 4
    }

    public enum TipoInscricao
    {
        CNPJ = 1,
        CEI = 2,
        NitPisPasep = 3,
        CPF = 4,
        CNO = 5,
        CAEPF = 6
    }

    /// <summary>
    /// Backed by uint, so values cannot be negative and a cast from a negative int will not fit.
    /// </summary>
    public enum TipoMensagemMarketing : uint
    {
        FN_Workspace = 1,
        FN_CardSaldosVillela = 2,
        FN_CardSaldosBancoBrasil = 3,
        FN_CardSaldosItau = 4,
        FN_CardSaldosBradesco = 5
    }

    public enum TipoOrdenacao
    {
        Nenhum = 0,
        Ascendente = 1,
        Descendente = 2,
    }

    public enum TypeAcaoExtra
    {
        Nenhuma = 0,
        MapaComparativo = 1
    }

    public enum TypeException
    {
        Invalido = 0,
        Conversao = 1,
        ErroConversao = 2,
        ContratoInvalido = 3,
        PrimeiroUsoERPLiteFree = 4,
        LimiteERPLiteFreeExcedido = 5,
        AlterarSenha = 6,
        BaseBloqueada = 7,
        LimiteTerminais = 8
    }

    public enum TypeLock
    {
        Nenhum = 0,
        Permissao = 1,
        Personalizacao = 2,
        Configuracao = 3,
        Trial = 4
    }

    public enum TypeMenu
    {
        Invalido = 0,
        Area = 1,
        SubArea = 2,
        SubMenu = 3,
        Biblioteca = 4,
        Executavel = 5,
        Relatorio = 6,
        Home = 7,
        BibliotecaParams = 8,
        Radar = 9
    }

}



namespace ELDETEC.Radar.API.Model.CM.Cotacao
{
    public enum TypeStatusCotacao
    {
        Invalido = 0,
        NaoIniciada = 1,
        EmAndamento = 2,
        Cotada = 3,
        ParcialmenteEncerrada = 4
    }
}

namespace ELDETEC.Radar.API.Model.CM.MapaComparativo
{
    public enum TypeChaveBuscaMapa
    {
        OrdemDeCompra = 0,
        Cotacao = 1,
    }

    public enum TypeParametroEscolha
    {
        Nenhum = 0,
        MelhorPreco = 1,
        MelhorPacote = 2,
        MenorPrazoEntrega = 3,
        Personalizado = 4,
    }
}

namespace ELDETEC.Radar.API.Model.CM.OrdemCompra
{
    public enum TypeCalculoIndicador
    {
        Invalido = 0,
        DataAtual = 1,
        TodoPeriodo = 2
    }

    public enum TypeCompararCom
    {
        Invalido = 0,
        PeriodoAnterior = 1,
        PeriodoAnoAnterior = 2
    }

    public enum TypeTipoPeriodo
    {
        Invalido = 0,
        Mensal = 1,
        Trimestral = 2,
        Semestral = 3,
        Anual = 4
    }
}

namespace ELDETEC.Radar.API.Model.CM.SolicitacaoCompra
{
    public enum TypeStatusSolicitacao
    {
        Invalido = 0,
        SolicitacaoPendente = 1,
        CotacaoNaoIniciada = 2,
        CotacaoAndamento = 3,
        Cotada = 4,
        OrdemCompraEdicao = 5,
        AguardandoLiberacaoOrcamentaria = 6,
        AguardandoAprovacao = 7,
        AguardandoEnvioOrdemFornecedor = 8,
        OrdemCompraEnviadaFornecedor = 9,
        ParcialmenteAtendida = 10
    }
}

namespace ELDETEC.Radar.API.Model.CardOrcamento
{
    public enum ESituacaoOrcamento
    {
        Pendente = 0,
        Aprovado = 1,
        Reprovado = 2,
        Descartado = 3
    }
}

namespace ELDETEC.Radar.API.Model.CardRanking
{
    public enum ETipoRanking
    {
        Invalido = 0,
        MaisVendidos = 1,
        MenosVendidos = 2,
        MelhoresClientes = 3,
        SemVendas = 4
    }
}

namespace ELDETEC.Radar.API.Model.Cards.Comercial
{
    public enum ETipoOrdenacao
    {
        DataValidade = 1,
        DataEmissao = 2,
        MaiorValor = 3,
        Nome = 4,
        NumeroMovimento = 5
    }

    public enum ETipoRetornoJson
    {
        eGeral = 1,
        eDetalhado = 2,
    }
}

namespace ELDETEC.Radar.API.Model.DF.Duimp
{
    public enum TypeAcao
    {
        Nenhum = 0,
        Visualizar = 1
    }

    public enum TypeAmbiente
    {
        Treinamento = 0,
        Producao = 1
    }

    /// <summary>
    /// Each member's value is the number of days in the window, so it can be used directly as a day
    /// count, e.g. Ultimos60Dias gives 60.
    /// </summary>
    public enum TypePeriodoConsulta
    {
        Ultimos30Dias = 30,
        Ultimos60Dias = 60,
        Ultimos90Dias = 90,
    }
}
