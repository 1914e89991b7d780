/*
 * Movement kinds; 4 and 5 are eCMRE and eCMCT, not document types.
 */
namespace ELDETEC.Radar.API.Model.NF.NotasFiscais
{
    public enum TypeTipoMovimento
    {
        eNenhum = 0,
        eNFe = 1,
        eNFCe = 2,
        eCTe = 3,
        eCMRE = 4,
        eCMCT = 5,
        eNFSe = 6
    }
}
