using System.Linq;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioPerfilUsuario : DominioEmpresarialBase
    {
        public DominioPerfilUsuario(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The WK News link of the user, else the one of every user (table WKNews), else empty.
        /// </summary>
        public void BuscaURLWKNews(ref string url)
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            RegistroWKNews news = BancoDados.Le<RegistroWKNews>(_baseParaRotinas.GetEmpresa(), "WKNews")
                .Where(n => n.Usuario == usuario || n.Usuario == 0).OrderByDescending(n => n.Usuario).FirstOrDefault();
            url = news?.URL ?? "";
        }
    }
}
