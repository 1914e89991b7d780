/*
 * General production-progress filter held in public fields with no methods: period kind and texts,
 * view kind, section, process and client id lists, an order number, a product choice, three
 * switches, an item type and five extra-information texts.
 */
using System;
using System.Collections.Generic;

namespace API.PP.ProgressoProducao
{
    /// <summary>
    /// Same pointers and type byte as FiltroDetalhadoCLI, without the grouping id and with no
    /// TemDados check.
    /// </summary>
    public class FiltroGeralProdutoCLI
    {
        public UInt32 PonteiroProduto;
        public UInt32 PonteiroItemGrade1;
        public UInt32 PonteiroItemGrade2;
        public UInt32 PonteiroItemGrade3;
        public byte TipoProdutoServico;
    }

    public class FiltroGeralCLI
    {
        public ETipoPeriodo Periodo;
        public String PeriodoInicial;
        public String PeriodoFinal;
        public ETipoVisao TipoVisao;
        public List<UInt32> SecoesProducao;
        public List<UInt32> Processos;
        public List<UInt32> Clientes;
        public String NumeroPedido;
        public FiltroGeralProdutoCLI Produto;
        public Boolean ProgressoHoras;
        public Boolean OperacoesEmProcessamento;
        public Boolean OrdensImpressasSemPrevisaoInicio;
        public ETipoItemAtendimento TipoItemAtendimento;
        public String InfExtra1;
        public String InfExtra2;
        public String InfExtra3;
        public String InfExtra4;
        public String InfExtra5;
    }
}
