/*
 * A title record for indicator cards, with its amount, dates, pointers and a signed StatusRecPag.
 * ListaBaixas holds DadosBaixa entries, each a date with the amount baixado on it.
 */
using System;
using System.Collections.Generic;

namespace WKLMineracaoDados.Indicadores
{
    public class DadosBaixa
    {
        public UInt32 DataBaixa;
        public Int64 ValorBaixado;
    }

    public class Dados
    {
        public String Dmc;
        public Int64 ValorTitulo;
        public UInt32 DataVencimento;
        public UInt32 DataVencimentoDiaUtil;
        public UInt32 DataEmissao;
        public UInt32 PonteiroFilial;
        public UInt32 PonteiroCFRT;
        public SByte StatusRecPag;
        public List<DadosBaixa> ListaBaixas;
    }
}
