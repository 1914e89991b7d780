/*
 * Plain filter: two period strings, six unsigned selectors, a list of account ids and paging data.
 * Unlike DadosFiltroContasReceberPagar, its selectors are unsigned.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.ContasRecPag
{
    public class Filtro
    {
        public string PeriodoInicial;
        public string PeriodoFinal;
        public uint Situacao;
        public uint Natureza;
        public uint TipoData;
        public uint SituacaoTitulo;
        public uint TipoTitulo;
        public uint Ordenacao;
        public List<uint> Contas;

        public WKLMineracaoDados.Paginacao.DadosFiltroPaginacao Paginacao;


        public Filtro() { }
    }
}
