/*
 * Plain record with unsigned 32-bit date fields, signed 64-bit Valor and ValorBaixado, two
 * unsigned pointers, three signed-byte flags and a list of DadosBaixa entries. ValorBaixado is
 * stored as given and is not summed from ListaBaixas here.
 */
using System;
using System.Collections.Generic;

namespace WKLMineracaoDados.ContasRecPag
{
    public class DadosTitulo
    {
        public string NomeSacadoCedente;
        public UInt64 Dmc;
        public Int64 Valor;
        public Int64 ValorBaixado;
        public UInt32 DataEmissao;
        public UInt32 DataVencimento;
        public UInt32 DataPagamentoEm;
        public UInt32 DataVencimentoOriginal;
        public UInt32 DataEntradaSaida;
        public UInt32 PonteiroEmpresaCFRT;
        public UInt32 PonteiroFilial;
        public SByte PagoEmAtraso;
        public SByte Previsao;
        public SByte Baixado;
        public List<DadosBaixa> ListaBaixas;

        public DadosTitulo()
        {

        }
    }
}
