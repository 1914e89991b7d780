/*
 * Builds the GED domain objects. Each getter returns a new instance per call from the
 * WKBaseParaRotinas given to the constructor; nothing is cached and calls may come in any order.
 */
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the GED area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoGED
    {
        /// <summary>
        /// Assigned once, unchecked, in the constructor and handed to every domain object created
        /// here.
        /// </summary>
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoGED(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioAcessoTelasGED GetDominioAcessoTelasGED()
        {
            return new DominioAcessoTelasGED(_baseParaRotinas);
        }

        public DominioArmazenamento GetDominioArmazenamento()
        {
            return new DominioArmazenamento(_baseParaRotinas);
        }

        public DominioDocumentosDigitais GetDominioDocumentosDigitais()
        {
            return new DominioDocumentosDigitais(_baseParaRotinas);
        }

        public DominioRegistrosAVencer GetDominioRegistrosAVencer()
        {
            return new DominioRegistrosAVencer(_baseParaRotinas);
        }
    }
}
