/*
 * Builds the detailed future-billings card from the summary domain's projection, grouped per date,
 * so both cards always show the same billings.
 */
using System.Linq;
using System.Net;
using API.FT;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Detailed future billing domain.
    /// </summary>
    public class DominioFaturamentosFuturos_Detalhado : DominioGerenciadorBase
    {
        public DominioFaturamentosFuturos_Detalhado(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The billings of the projection of the summary card, per date.
        /// </summary>
        public HttpStatusCode BuscaFaturamentosFuturos_Detalhado(ref DadosListaCardFaturamentosFuturos_Detalhado dados)
        {
            // The list arrives earliest first, and GroupBy keeps first-appearance order, so rows
            // come out in date order and Id numbers them from 1. Each row sums and counts the
            // billings of its day.
            dados.Dados = _baseParaRotinas.GetAcessoGerenciador().GetDominioFaturamentosFuturos().ListaFaturamentosPrevistos()
                .GroupBy(f => f.Data).Select((g, i) => new DadosCardFaturamentosFuturos_Detalhado
                {
                    Id = (uint)i + 1,
                    Data = FormataData(g.Key),
                    Valor = FormataValor(g.Sum(f => f.Valor)),
                    Quantidade = (uint)g.Count()
                }).ToList();
            return HttpStatusCode.OK;
        }
    }
}
