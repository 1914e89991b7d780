/*
 * Purchase request data with the same item and apportionment shapes as the quote comparison types.
 * They are declared again in this namespace, so each is a distinct type, and the request carries a
 * Pendente flag.
 */
using System;
using System.Collections.Generic;

namespace WKLMineracaoDados.SolicitacaoCompra
{
    public class DadosItemRateioCLI
    {
        public List<uint> ListaPonteiroGerencial;
        public uint PonteiroClassificacao;
    }

    public class DadosItemCLI
    {
        public List<DadosItemRateioCLI> ListaRateio;
        public DadosPosicaoProdutoServico PosicaoProduto;
        public sbyte EhServico;
    }

    public class DadosCLI
    {
        public List<DadosItemCLI> ListaItem;
        public Int64 Chave;
        public Int64 DataNecessidade;
        public Int64 DataEmissao;
        public uint Situacao;
        public uint PonteiroFilial;
        public uint PonteiroDepartamento;
        public uint PonteiroRequisitante;
        public uint PonteiroClassificacao;
        public uint PonteiroGerencial;
        public uint PonteiroComprador;
        public uint PonteiroUsuarioInclusao;
        public uint PonteiroUsuarioAlteracao;
        /// <summary>
        /// Pendente is a bool, while EhServico in the items is an sbyte flag.
        /// </summary>
        public bool Pendente;
    }
}
