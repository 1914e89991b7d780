/*
 * Quote comparison data. DadosCLI holds keys, dates, references and answer counts plus a list of
 * DadosItemCLI. Each item points to a product position and a list of DadosItemRateioCLI that pairs
 * one classification with several gerencial references.
 */
using System;
using System.Collections.Generic;

namespace WKLMineracaoDados.Cotacao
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
        public Int64 ChaveSolicitacao;
        public Int64 ChaveCotacao;
        public Int64 DataCotacao;
        public Int64 DataNecessidade;
        public Int64 DataLimite;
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
        /// These are separate counts, so a ratio of them needs a zero check on RespostasTotais: 3
        /// of 0 in integer division throws.
        /// </summary>
        public uint RespostasDadas;
        public uint RespostasTotais;
    }
}
