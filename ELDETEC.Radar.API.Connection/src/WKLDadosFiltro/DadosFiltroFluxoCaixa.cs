/*
 * Carries every option of a cash-flow request as flat public fields with no logic. It holds a text
 * ContasDesconsiderar, a numeric Contas list, unsigned bounds and pointers, and signed codes for
 * choices such as Periodicidade, Situacao and ordering. It also holds a long run of independent
 * on/off switches.
 */
using System;
using System.Collections.Generic;

namespace WKLDadosFiltro
{
    public class DadosFiltroFluxoCaixa
    {
        // string
        public String ContasDesconsiderar;

        // List
        public List<UInt32> Contas;

        // UInt32
        public UInt32 PonteiroIndice;
        public UInt32 PonteiroFilial;
        /// <summary>
        /// The period bounds here are unsigned numbers, unlike the string bounds used by the other
        /// filter classes.
        /// </summary>
        public UInt32 PeriodoInicial;
        public UInt32 PeriodoFinal;
        public UInt32 DataConsiderarValores;
        /// <summary>
        /// RangeInDays is a separate count beside the period bounds.
        /// </summary>
        public UInt32 RangeInDays;

        // Int32
        public Int32 Periodicidade;
        /// <summary>
        /// Situacao, Comissao and Natureza are signed codes, while FluxoCaixa.Filtro keeps Situacao
        /// and Natureza unsigned.
        /// </summary>
        public Int32 Situacao;
        public Int32 Comissao;
        public Int32 Natureza;
        public Int32 OpcoesPeriodoInicial;
        public Int32 OpcoesPeriodoFinal;

        // Byte
        public Byte ValorFloatVirtual;

        // Boolean
        public Boolean UsaFloatVirtual;
        public Boolean Simplificado;
        public Boolean DemonstrarFDS;
        public Boolean IncluirCREEmAberto;
        public Boolean IncluirCPAEmAberto;
        public Boolean NaoConsiderarTesouraria;
        public Boolean CorrigirValorTitulo;
        public Boolean VisualizarHistorico;
        public Boolean DetalharTesouraria;
        public Boolean ExibirRecPag;
        public Boolean ConsiderarContas;
        public Boolean ConsiderarValores;
        public Boolean ConverterSaldoCotacao;
        public Boolean ListarMovtoContasConsideradas;
        /// <summary>
        /// ConsiderarDesconsiderarContas, ConsiderarContas, ListarMovtoContasConsideradas and
        /// ListarMovtoExcetoContasConsideradas are separate switches that work on the same Contas
        /// and ContasDesconsiderar fields.
        /// </summary>
        public Boolean ConsiderarDesconsiderarContas;
        public Boolean ListarMovtoExcetoContasConsideradas;
        public Boolean ExibirVencimentoOriginal;
        public Boolean OcultarAplicacaoResgate;
        public Boolean OcultarTransf;
        public Boolean OcultarTransfFil;
        public Boolean OcultarTransfCC;
        public Boolean OcultarTransfCV;
        public Boolean OcultarPrestacaoContas;
        public Boolean OcultarSaquePagueVeloz;
        public Boolean ExibirSaldoLimiteCheque;
        public Boolean ExibirLimiteCheque;
        public Boolean ExibirFilial;
        public Boolean ExibirCodLancamento;
        public Boolean DesconsiderarPrevisaoAdto;
        public Boolean ExibirFormaPagamento;
        public Boolean ExibirOcorrencia;
        /// <summary>
        /// MovimentoCRE, MovimentoCPA and MovimentoTES are independent Booleans, so any mix of them
        /// may be set.
        /// </summary>
        public Boolean MovimentoCRE;
        public Boolean MovimentoCPA;
        public Boolean MovimentoTES;

        // Int32
        public Int32 Ordenacao;
        /// <summary>
        /// Ordenacao and TipoOrdenacao travel as two separate signed codes.
        /// </summary>
        public Int32 TipoOrdenacao;
    }
}
