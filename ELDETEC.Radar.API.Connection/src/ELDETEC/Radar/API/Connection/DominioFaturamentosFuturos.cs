using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using API.FT;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Future billing domain.
    /// </summary>
    public class DominioFaturamentosFuturos : DominioGerenciadorBase
    {
        public DominioFaturamentosFuturos(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Months projected: the current one and the next five.
        /// </summary>
        private const int Meses = 6;

        /// <summary>
        /// The projected billings per month (Periodo yyyyMM, every month of the projection), with the
        /// highest month value.
        /// </summary>
        public HttpStatusCode BuscaFaturamentosFuturos(ref DadosCardFaturamentosFuturos card)
        {
            List<(uint Data, long Valor)> previstos = ListaFaturamentosPrevistos();
            DateTime mes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var meses = Enumerable.Range(0, Meses).Select(i => (uint)(mes.AddMonths(i).Year * 100 + mes.AddMonths(i).Month))
                .Select(p => (Periodo: p, Faturamentos: previstos.Where(f => f.Data / 100 == p).ToList())).ToList();

            card.Dados = new CardFaturamentosFuturos
            {
                ValorMax = FormataValor(meses.Max(m => m.Faturamentos.Sum(f => f.Valor))),
                Faturamentos = meses.Select(m => new DadosFaturamentos
                {
                    Periodo = m.Periodo,
                    Quantidade = (uint)m.Faturamentos.Count,
                    Valor = FormataValor(m.Faturamentos.Sum(f => f.Valor))
                }).ToList()
            };
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The billings the contracts owe from today to the end of the projection, the earliest first.
        /// </summary>
        public List<(uint Data, long Valor)> ListaFaturamentosPrevistos()
        {
            uint hoje = Hoje();
            uint fim = BancoDados.DataParaUInt32(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(Meses).AddDays(-1));
            return LeContratos().SelectMany(Faturamentos).Where(f => f.Data >= hoje && f.Data <= fim).OrderBy(f => f.Data).ToList();
        }
    }
}
