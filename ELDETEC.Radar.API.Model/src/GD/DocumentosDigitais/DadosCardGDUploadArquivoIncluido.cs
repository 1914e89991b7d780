/*
 * Result of including an uploaded document: an error flag, a code and a message.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class DadosCardGDUploadArquivoIncluido
    {
        public bool erro { get; set; }
        public int codigo { get; set; }
        public string mensagem { get; set; }

    }
}
