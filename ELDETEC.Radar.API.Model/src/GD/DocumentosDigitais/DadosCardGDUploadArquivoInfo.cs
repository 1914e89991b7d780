/*
 * Names one uploaded file by its uuid and document name.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class DadosCardGDUploadArquivoInfo
    {
        public string uuid { get; set; }
        public string nomeDocumento { get; set; }
    }
}
