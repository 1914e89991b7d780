using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioMestreContabil : DominioContabilBase
    {
        public DominioMestreContabil(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The accounting period (table PeriodoContabil) holding today, else the latest, as
        /// dd/MM/yyyy; empty when none is set.
        /// </summary>
        public void BuscaInformacoesPeriodoContabil(ref DadosPeriodoContabil periodoContabil)
        {
            List<RegistroPeriodo> periodos = BancoDados.Le<RegistroPeriodo>(_baseParaRotinas.GetEmpresa(), "PeriodoContabil");
            uint hoje = BancoDados.DataParaUInt32(DateTime.Today);
            RegistroPeriodo periodo = periodos.FirstOrDefault(p => p.DataInicial <= hoje && hoje <= p.DataFinal) ?? periodos.MaxBy(p => p.DataFinal);
            if (periodo == null)
                return;
            periodoContabil.PeriodoInicial = BancoDados.UInt32ParaData(periodo.DataInicial).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            periodoContabil.PeriodoFinal = BancoDados.UInt32ParaData(periodo.DataFinal).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }
}
