/*
 * Carries paging state (current page, totals, next-page flag) and a requested page with items per
 * page.
 */
namespace WKLMineracaoDados.Paginacao
{
    public class DadosPaginacao
    {
        public int PaginaAtual;
        public int TotalItens;
        public int TotalPaginas;
        public bool TemProxima;
    }

    public class DadosFiltroPaginacao
    {
        public uint NumPagina;
        public uint QtdItens;
    }
}
