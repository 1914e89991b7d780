/*
 * Detailed production-progress card: CardDetalhadoCLI holds CardDetalhadoConteudoCLI rows. Each
 * row has text figures and dates, client, order and operator lists, one stoppage reason and a list
 * of quality evaluations. TemDados is true when the list holds at least one row; the content of
 * the rows is not checked.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados;
using System.Runtime.InteropServices;

namespace API.PP.ProgressoProducao
{
    public class CardDetalhadoMotivoParadaConteudoCLI
    {
        public String Descricao;
        public String Data;
    }

    public class CardDetalhadoAvaliacaoQualidadeConteudoCLI
    {
        public UInt32 Id;
        public String Quantidade;
        public ETipoQualidade Qualidade;
    }

    public class CardDetalhadoConteudoCLI
    {
        public UInt32 Id;
        public String Chave;
        public String Programado;
        public String Processado;
        public String Perdas;
        public String DataEntrega;
        public List<String> Clientes;
        public List<String> Pedidos;
        public List<String> Operadores;
        public String Inicio;
        public String Conclusao;
        /// <summary>
        /// A single reason with its date, not a list like the collections around it.
        /// </summary>
        public CardDetalhadoMotivoParadaConteudoCLI MotivoParada;
        public List<CardDetalhadoAvaliacaoQualidadeConteudoCLI> AvaliacaoQualidade;
    }
}
namespace API.PP.ProgressoProducao
{
    public class CardDetalhadoCLI: CardBaseCLI
    {        
       public List<CardDetalhadoConteudoCLI> ListaConteudo;

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            return ListaConteudo != null && ListaConteudo.Count > 0;
        }

    }
}
