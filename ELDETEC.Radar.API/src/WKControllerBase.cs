/*
 * Gives each controller one WKBaseParaRotinas, created with the controller, stamped on each call
 * with the request's token and trace id, and finalized on disposal.
 */
using Microsoft.AspNetCore.Mvc;

using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Core.Services;

namespace ELDETEC.Radar.API.Controllers
{
    public class WKControllerBase : Controller
    {
        private WKBaseParaRotinas _wkBaseParaRotinas;
        public WKControllerBase()
        {
            _wkBaseParaRotinas = new WKBaseParaRotinas();
        }

        protected WKBaseParaRotinas GetBaseParaRotinas()
        {
            // Request and HttpContext aren't available in the constructor, so they're read here;
            // the token is fetched only while empty, but the request id is set on every call.
            if (string.IsNullOrEmpty(_wkBaseParaRotinas.GetTokenAutenticacao()))
                _wkBaseParaRotinas.SetTokenAutenticacao(TokenService.GetTokenFromRequest(Request));

            _wkBaseParaRotinas.SetRequestId(HttpContext.TraceIdentifier);

            return _wkBaseParaRotinas;
        }

        protected override void Dispose(bool disposing)
        {
            // Finaliza runs only on the disposing path.
            if (disposing)
                _wkBaseParaRotinas.Finaliza();
        }
    }
}
