/*
 * Report filter of client, project, service and product lists; product entries are PosicaoProduto,
 * so each holds four references instead of one uint.
 */
using System;
using System.Collections.Generic;

namespace WKLDadosFiltro
{
    public class DadosFiltroRelatorioProgramacaoNovo
    {
        public Byte TipoProdutoServico;
        public Byte DesconsiderarSubordinados;
        public List<uint> ListaPonteiroCliente;
        public List<uint> ListaPonteiroProjeto;
        public List<uint> ListaPonteiroServico;
        public List<PosicaoProduto> ListaPonteiroProduto;
    }//DadosFiltroRelatorioProgramacaoNovo
} //WKLDadosFiltro
