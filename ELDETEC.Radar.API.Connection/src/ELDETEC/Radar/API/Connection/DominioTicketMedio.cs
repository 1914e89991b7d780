using System.Globalization;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKLDadosFiltro;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioTicketMedio : DominioGerenciadorBase
    {
        public DominioTicketMedio(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The average value of the contracts in force in the period against the target Meta (reais,
        /// as the card writes them; the saved one when none is given); saves the filter.
        /// </summary>
        public HttpStatusCode BuscaTicketMedio(ref DadosCardTicketMedioFiltro filtro, ref DadosCardTicketMedio dados)
        {
            filtro.PeriodoInicial = NormalizaData(filtro.PeriodoInicial);
            filtro.PeriodoFinal = NormalizaData(filtro.PeriodoFinal);
            if (string.IsNullOrEmpty(filtro.Meta))
                filtro.Meta = LeFiltro<DadosCardTicketMedioFiltro>()?.Meta;
            (uint de, uint ate) = Intervalo(filtro.Periodo, filtro.PeriodoInicial, filtro.PeriodoFinal, false);

            long[] valores = LeContratos().Where(c => Vigente(c, de, ate)).Select(ValorContrato).ToArray();
            decimal meta = decimal.TryParse((filtro.Meta ?? "").Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal m) ? m : 0;
            dados.Dados = new DadosTicketMedio
            {
                Valor = FormataValor(valores.Length == 0 ? 0 : (long)System.Math.Round(valores.Average())),
                Meta = FormataValor((long)System.Math.Round(meta * 100))
            };
            GravaFiltro<DadosFiltroTicketMedio>(filtro);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter, else the last year with no target.
        /// </summary>
        public void BuscaFiltro(ref DadosCardTicketMedioFiltro filtro)
        {
            filtro = LeFiltro<DadosCardTicketMedioFiltro>() ?? new DadosCardTicketMedioFiltro { Periodo = 365, Meta = "" };
        }
    }
}
