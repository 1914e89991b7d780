/*
 * Raw contract records for the contract cards, holding data only. Each DadosContrato carries text
 * codes, Int64 amounts, unsigned dates and pointers, signed-byte status codes and four child lists
 * for services, parcelas, adiamentos and billed values. DadosContratoSituacao groups contracts
 * under one Situacao code.
 */
using System;
using System.Collections.Generic;

namespace WKLMineracaoDados.Contrato
{
    #region TopClientesServicos

    public class DadosContratoServico
    {
        public Int64 ValorTotal;
        public UInt32 PonteiroServico;
    }

    #endregion

    #region FaturamentosFuturos

    public class DadosContratoParcela
    {
        public Int64 Valor;
        public UInt32 DataFaturamento;
        public UInt32 Numero;
        /// <summary>
        /// Faturado is a signed byte rather than a Boolean, so it can hold more than two states.
        /// </summary>
        public SByte Faturado;
    }

    public class DadosContratoAdiamento
    {
        public UInt32 Data;
        public Int64 Valor;
    }

    public class DadosContratoValores_Faturados
    {
        public UInt32 Data;
        public Int64 Valor;
    }
    #endregion

    #region Base

    public class DadosContrato
    {
        public String Codigo;
        public String UF;
        public String NomeIndice;
        public Int64 ValorProximoFaturamento;
        public Int64 ValorFaturado;
        public UInt32 DataPeriodoInicial;
        public UInt32 DataPeriodoFinal;
        public UInt32 DataProximoFaturamento;
        public UInt32 DataFaturamento;
        public UInt32 DataProximoReajuste;
        public UInt32 UltimaDataIndice;
        public UInt32 DataCancelamento;
        public UInt32 PonteiroFilial;
        public UInt32 PonteiroCliente;
        public UInt32 PonteiroUsuario;
        public Boolean RenovacaoAutomatica;
        /// <summary>
        /// Situacao and NaoDeveFaturar are signed-byte codes, while RenovacaoAutomatica is a plain
        /// Boolean.
        /// </summary>
        public SByte Situacao;
        public SByte NaoDeveFaturar;

        public List<DadosContratoServico> ListaContratoServico;
        public List<DadosContratoParcela> ListaContratoParcela;
        public List<DadosContratoAdiamento> ListaContratoAdiamento;
        public List<DadosContratoValores_Faturados> ListaContratoValoresFaturados;
    }

    /// <summary>
    /// Pairs one Situacao code with the list of contracts gathered under it.
    /// </summary>
    public class DadosContratoSituacao
    {
        public SByte Situacao;

        public List<DadosContrato> ListaContrato;
    }

    #endregion

    #region SituacoesContrato

    #endregion

    #region TicketMedio

    #endregion

    #region NaoFaturados

    #endregion

    #region ReajustarRenovar

    #endregion

    #region ContratosNovosCancelados

    #endregion
}
