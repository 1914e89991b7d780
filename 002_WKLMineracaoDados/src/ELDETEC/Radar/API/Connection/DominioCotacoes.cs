using API.FT;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Quotes domain; it adds nothing here, so all behaviour comes from DominioComprasBase.
    /// </summary>
    public class DominioCotacoes : DominioComprasBase
    {
        public DominioCotacoes(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
