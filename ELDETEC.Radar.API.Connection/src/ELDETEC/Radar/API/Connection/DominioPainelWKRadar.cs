using System;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The sections of the Painel ELDETEC Radar: one access check for all, and the users' blocked accesses.
    /// </summary>
    public class DominioPainelWKRadar: DominioPainelWKRadarBase
    {

        public DominioPainelWKRadar(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// OK when the user may see the panel (permission 71191, no module), else Forbidden.
        /// </summary>
        public HttpStatusCode BuscaInformacoesAcessoPainelWKRadar()
        {
            TypeLock bloqueio = _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().VerificaAcesso(0, 71191);
            return bloqueio == TypeLock.Nenhum ? HttpStatusCode.OK : HttpStatusCode.Forbidden;
        }

        /// <summary>
        /// Counts the recorded accesses of all users that met a lock in the last QtdDias days, today included.
        /// </summary>
        public HttpStatusCode BuscaAcessoBloqueadoUsuario(DadosCardFiltroBloqueiosUsuarios filtro, ref DadosCardBloqueiosUsuarios card)
        {
            uint hoje = BancoDados.DataParaUInt32(DateTime.Today);
            uint inicio = BancoDados.DataParaUInt32(DateTime.Today.AddDays(1 - (double)filtro.QtdDias));
            card.QtdBloqueios = (uint)BancoDados.Le<RegistroAnalytics<DadosAnalyticsMenu>>(_baseParaRotinas.GetEmpresa(), "AnalyticsMenu")
                .Count(c => c.Dados.AccessLock != TypeLock.Nenhum && c.Data >= inicio && c.Data <= hoje);
            return HttpStatusCode.OK;
        }
    }
}
