/*
 * Raw cash-flow records gathered in one Dados object with four lists: balance movements, open
 * balances, receivable and payable titles, and treasury movements. The classes hold data only.
 * Amounts are Int64, dates and pointers are unsigned, and status codes are signed bytes.
 */
using System;
using System.Collections.Generic;

namespace WKLMineracaoDados.FluxoCaixa
{
    /// <summary>
    /// A movement naming both an entry and an exit account and PonteiroFilial.
    /// </summary>
    public class DadosSaldoBanco
    {
        public Int64 Valor;
        public UInt32 DataDisponibilidade;
        public UInt32 PonteiroContaEntrada;
        public UInt32 PonteiroContaSaida;
        public UInt32 PonteiroFilial;
        public UInt32 PonteiroFilialSaida;
        public SByte StatusPrevisao;
        public SByte PonteiroTipoDocumentoTransacao;
    }

    /// <summary>
    /// Receive and pay totals for one PonteiroFilial, each split into Previsao and Efetivo values.
    /// </summary>
    public class DadosSaldoAberto
    {
        public UInt32 PonteiroFilial;
        public Int64 ValorReceberPrevisao;
        public Int64 ValorReceberEfetivo;
        public Int64 ValorPagarPrevisao;
        public Int64 ValorPagarEfetivo;
    }

    /// <summary>
    /// A title with its full Valor and ValorBaixado side by side. TemBaixa and Previsao are
    /// signed-byte codes, not Booleans.
    /// </summary>
    public class DadosRecPag
    {
        public Int64 Valor;
        public Int64 ValorBaixado;
        public UInt32 DataEmissao;
        public UInt32 DataVencimento;
        public UInt32 PonteiroEmpresaCFRT;
        public UInt32 PonteiroFilial;
        public UInt32 PonteiroTipoCobranca;
        public UInt32 PonteiroBloqueto;
        public UInt32 PonteiroContaBancaria;
        public SByte StatusRecPag;
        public SByte TemBaixa;
        public SByte TipoVencimentoData;
        public SByte Previsao;
    }

    /// <summary>
    /// The same account and branch pointer pairs as DadosSaldoBanco, plus PonteiroTransacao and
    /// PonteiroEmpresaCFRT.
    /// </summary>
    public class DadosTesouraria
    {
        public Int64 Valor;
        public UInt32 Datadisponibilidade;
        public UInt32 PonteiroFilial;
        public UInt32 PonteiroFilialSaida;
        public UInt32 PonteiroContaEntrada;
        public UInt32 PonteiroContaSaida;
        public UInt32 PonteiroTransacao;
        public UInt32 PonteiroEmpresaCFRT;
        public SByte Previsao;
    }

    /// <summary>
    /// Holds all four record lists for one request.
    /// </summary>
    public class Dados
    {
        public List<DadosSaldoBanco> ListaSaldoBanco;
        public List<DadosSaldoAberto> ListaSaldoAberto;
        public List<DadosRecPag> ListaRecPag;
        public List<DadosTesouraria> ListaTesouraria;
    }

}
