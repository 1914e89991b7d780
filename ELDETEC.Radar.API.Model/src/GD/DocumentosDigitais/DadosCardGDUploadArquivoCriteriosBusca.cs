/*
 * A value entered for one search criterion field, identified by ID and ponteiroID.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class DadosCardGDUploadArquivoCriteriosBusca
    {
        public int ID { get; set; }
        public int ponteiroID { get; set; }
        public string texto { get; set; }
       
    }
}
