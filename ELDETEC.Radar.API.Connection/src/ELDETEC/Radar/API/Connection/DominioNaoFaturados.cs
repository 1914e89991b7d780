using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKLDadosFiltro;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioNaoFaturados : DominioGerenciadorBase
    {
        public DominioNaoFaturados(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The contracts with a billing of the period (Periodo days back from today, or the dates
        /// given) due before today and not billed: the page of contract and date pairs grouped by
        /// date, the oldest first, and the codes of all those contracts; saves the filter.
        /// </summary>
        public HttpStatusCode BuscaNaoFaturados(ref DadosCardNaoFaturadosFiltro filtro, ref DadosListaCardNaoFaturados dados)
        {
            filtro.PeriodoInicial = NormalizaData(filtro.PeriodoInicial);
            filtro.PeriodoFinal = NormalizaData(filtro.PeriodoFinal);
            (uint de, uint ate) = Intervalo(filtro.Periodo, filtro.PeriodoInicial, filtro.PeriodoFinal, false);
            uint hoje = Hoje();

            var linhas = LeContratos()
                .SelectMany(c => Faturamentos(c).Where(f => f.Data < hoje && Entre(f.Data, de, ate)).Select(f => (f.Data, Contrato: c)))
                .DistinctBy(l => (l.Data, l.Contrato.Codigo)).OrderBy(l => l.Data).ThenBy(l => l.Contrato.Codigo).ToList();
            dados.Codigos = linhas.Select(l => l.Contrato.Codigo).Distinct().ToList();

            var pagina = Pagina(linhas, filtro.NumPagina, filtro.QtdItens, out DadosConsultaPaginacao paginacao);
            dados.Paginacao = paginacao;
            Dictionary<uint, RegistroConta> clientes = LeClientes();
            dados.Dados = pagina.GroupBy(l => l.Data).Select(g => new DadosCardNaoFaturados
            {
                Data = FormataData(g.Key),
                Itens = g.Select((l, i) => new DadosCardNaoFaturadosItem
                {
                    Id = (uint)i + 1,
                    Codigo = l.Contrato.Codigo,
                    Label = clientes.GetValueOrDefault(l.Contrato.PonteiroCliente)?.Nome ?? "",
                    CodigoCliente = clientes.GetValueOrDefault(l.Contrato.PonteiroCliente)?.Codigo ?? ""
                }).ToList()
            }).ToList();
            GravaFiltro<DadosFiltroNaoFaturados>(filtro);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter, else the last 30 days.
        /// </summary>
        public void BuscaFiltro(ref DadosCardNaoFaturadosFiltro filtro)
        {
            filtro = LeFiltro<DadosCardNaoFaturadosFiltro>() ?? new DadosCardNaoFaturadosFiltro { Periodo = 30 };
        }
    }
}
