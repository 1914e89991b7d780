/*
 * Reply shapes for ranking cards. A Card holds a text total and a list of Itens, each a labelled
 * ranking with content rows and a signed TipoRanking. CardDetalhado pairs the current and compared
 * period bounds with detailed rows. Every amount, quantity and date field here is text.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

namespace WKLMineracaoDados.Ranking
{
    public class ItensBase
    {
        public Int32 Id;
        public String Label;
        public String Valor;
    }

    public class UltimaVenda
    {
        public String DataHoraUltimaVenda;
        public String QtdEstoque;
        public String ValorEstoque;
        public String ValorUltimaVenda;
        public String UnidadeMedida;
    }

    public class Itens
    {
        public Int32 Id;
        public String Label;
        public List<ItensConteudo> Conteudo;
        public SByte TipoRanking;
    }

    public class Card
    {
        public Int32 Id;
        public String TotalVendas;
        public List<Itens> Itens;
    }

    public class Periodos
    {
        public String PeriodoInicial;
        public String PeriodoFinal;
        public String PeriodoComparadoInicial;
        public String PeriodoComparadoFinal;
    }

    public class CardDetalhado
    {
        public Periodos Periodos;
        public List<ItemConteudoDetalhado> ConteudoDetalhado;
    }
}
