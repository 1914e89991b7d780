/*
 * Ids that select one grouping and one product, plus three grade ids, for a detailed query.
 */
namespace ELDETEC.Radar.API.Model.PP.ProgressoProducao
{
    public class FiltroDetalhadoNET
    {
        public uint IdAgrupamento { get; set; }
        public uint IdProduto { get; set; }
        public uint IdGrade1 { get; set; }
        public uint IdGrade2 { get; set; }
        public uint IdGrade3 { get; set; }
    }
}
