/*
 * Upload limits: the allowed extensions, which can be ignored through desconsiderarExtensoes, and
 * a maximum size whose unit is given by tipoTamanhoMaximo.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class DadosCardGDUploadArquivoPropriedades
    {
        public bool desconsiderarExtensoes { get; set; }
        public List<string> extensoesPermitidas { get; set; }
        public long tamanhoMaximo { get; set; }
        public TipoTamanhoArquivo tipoTamanhoMaximo { get; set; }
    }
}
