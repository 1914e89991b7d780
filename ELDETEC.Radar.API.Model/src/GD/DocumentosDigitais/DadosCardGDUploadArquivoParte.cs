/*
 * One chunk of a file upload: its index, the file uuid, a hash, the full file size, the extension
 * and the chunk bytes.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class DadosCardGDUploadArquivoParte
    {
        public int index { get; set; }
        public string uuid { get; set; }
        public string hash { get; set; }
        public long tamanhoTotalArquivo { get; set; }
        public string extensao { get; set; }
        public byte[] arquivo { get; set; }
    }
}
