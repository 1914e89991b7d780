/*
 * Cash-flow filter with string period bounds, the ContasAPagar, ContasAReceber and Tesouraria
 * source switches, an account list with its switch, and switches that hide kinds of transfer.
 */
using System;
using System.Collections.Generic;

namespace WKLMineracaoDados.FluxoCaixa
{
    public class Filtro
    {
        public String PeriodoInicial;
        public String PeriodoFinal;
        public Boolean ContasAPagar;
        public Boolean ContasAReceber;
        public Boolean Tesouraria;
        public Boolean IncluirCREEmAberto;
        public Boolean IncluirCPAEmAberto;
        public Boolean ConsiderarContas;
        public List<UInt32> Contas;
        /// <summary>
        /// These codes are unsigned here, whereas DadosFiltroFluxoCaixa keeps Periodicidade,
        /// Situacao and Natureza as Int32.
        /// </summary>
        public UInt32 Periodicidade;
        public UInt32 Situacao;
        public UInt32 Natureza;
        public Boolean ListarMovimentosContasConsideradas;
        public Boolean OcultarTransf;
        public Boolean OcultarTransfFil;
        public Boolean OcultarAplicacaoResgate;
        public Boolean OcultarTransfCC;
        public Boolean OcultarTransfCV;
        public Boolean OcultarPrestacaoContas;
    }
}
