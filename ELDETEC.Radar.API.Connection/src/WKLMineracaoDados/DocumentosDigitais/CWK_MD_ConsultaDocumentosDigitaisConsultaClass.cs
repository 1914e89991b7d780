/*
 * Digital document query: Filtro carries paging plus period and status choices, and DadosCLI
 * returns the available storage together with a list of DadosConteudoCLI entries.
 */
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

namespace WKLMineracaoDados.DocumentosDigitais
{
    public class DadosConteudoCLI
    {
        public uint Posicao;
        public byte Situacao;
        /// <summary>
        /// Dates are strings here, unlike the uint Dma fields in other filters.
        /// </summary>
        public string DmaValidade;
        public string DescricaoTipoDoc;
        public string DmaInclusao;
        public uint Versao;
        public string DescricaoLocalArquivamento;
        public uint PosicaoTipoDoc;
        public string NomeArquivo;
        /// <summary>
        /// This is a ulong, so file sizes beyond 4 GB fit.
        /// </summary>
        public ulong TamanhoArquivo;
        public List<uint> ListaUsuario;
    }

    public class DadosCLI
    {
        public float fArmazenamentoDisponivelGB;
        public List<DadosConteudoCLI> dadosConteudo;
    }

    public class Filtro
    {
        public DadosFiltroPaginacao Paginacao;
        public string DataPeriodoInicial;
        public string DataPeriodoFinal;
        public uint Situacao;
        public byte OpcaoPeriodo;
        public uint FiltroSituacao;
        public string BuscaRapida;
    }
}
