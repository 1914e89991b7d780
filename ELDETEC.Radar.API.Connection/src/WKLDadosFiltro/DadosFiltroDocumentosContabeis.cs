/*
 * Filters by one branch reference and a start and end period held as uint values.
 */
namespace WKLDadosFiltro
{
    public class DadosFiltroDocumentosContabeis
    {
        public uint PonteiroFilial;
        public uint DmaPeriodoInicial;
        public uint DmaPeriodoFinal;
    }
}
