/*
 * Fiscal document kinds; 1–3 and 6 match TypeTipoMovimento, while 4 and 5 differ.
 */
namespace ELDETEC.Radar.API.Model.NF.NotasFiscais
{
    public enum TypeTipoDocumento
    {
        eNenhum = 0,
        eNFe = 1,
        eNFCe = 2,
        eCTe = 3,
        eXML = 4,
        eManifesto = 5,
        eNFSe = 6
    }
}
