using System;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKLDadosFiltro;
using DadosContratoBD = WKLMineracaoDados.Contrato.DadosContrato;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioSituacaoContratos : DominioGerenciadorBase
    {
        /// <summary>
        /// Situacoes of the filter: the contracts in force in the period (any other value), those
        /// begun in it, or those ended or cancelled in it.
        /// </summary>
        private const uint Novos = 1;
        private const uint Encerrados = 2;

        /// <summary>
        /// The situations of a contract (Situacao is the index) and the colour (RGB) of each.
        /// </summary>
        private static readonly (string Descricao, uint Cor)[] Situacoes =
            { ("Em elaboração", 0x9E9E9E), ("Ativo", 0x2E7D32), ("Suspenso", 0xF9A825), ("Encerrado", 0x1565C0), ("Cancelado", 0xC62828) };

        public DominioSituacaoContratos(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The contracts of the period (as Situacoes of the filter says) counted per situation; saves
        /// the filter.
        /// </summary>
        public HttpStatusCode BuscaSituacaoContratos(ref DadosCardSituacaoContratosFiltro filtro, ref DadosListaCardSituacaoContratos dados)
        {
            filtro.PeriodoInicial = NormalizaData(filtro.PeriodoInicial);
            filtro.PeriodoFinal = NormalizaData(filtro.PeriodoFinal);
            (uint de, uint ate) = Intervalo(filtro.Periodo, filtro.PeriodoInicial, filtro.PeriodoFinal, false);
            Func<DadosContratoBD, bool> doPeriodo = filtro.Situacoes switch
            {
                Novos => c => Entre(c.DataPeriodoInicial, de, ate),
                Encerrados => c => Entre(c.DataPeriodoFinal, de, ate) || Entre(c.DataCancelamento, de, ate),
                _ => c => Vigente(c, de, ate)
            };

            dados.Dados = LeContratos().Where(doPeriodo).GroupBy(c => c.Situacao).OrderBy(g => g.Key).Select((g, i) =>
            {
                bool conhecida = g.Key >= 0 && g.Key < Situacoes.Length;
                return new DadosCardSituacaoContratos
                {
                    Id = (uint)i + 1,
                    Descricao = conhecida ? Situacoes[g.Key].Descricao : "",
                    Situacao = (uint)g.Key,
                    Quantidade = (uint)g.Count(),
                    Cor = conhecida ? Situacoes[g.Key].Cor : 0
                };
            }).ToList();
            GravaFiltro<DadosFiltroSituacoesContrato>(filtro);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter, else the contracts in force in the last year.
        /// </summary>
        public void BuscaFiltro(ref DadosCardSituacaoContratosFiltro filtro)
        {
            filtro = LeFiltro<DadosCardSituacaoContratosFiltro>() ?? new DadosCardSituacaoContratosFiltro { Periodo = 365 };
        }
    }
}
