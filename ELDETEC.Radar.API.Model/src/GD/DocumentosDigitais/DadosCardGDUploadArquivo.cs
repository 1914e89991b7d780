/*
 * Data for filing uploaded files as a digital document: the creator, the uploaded files, document
 * type, branch, filing location, dates, version, the users given access and the values entered for
 * search criteria.
 */
using System.Collections.Generic;
using ELDETEC.Radar.API.Model.GD.DocumentosDigitais;

namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class DadosCardGDUploadArquivo
    {
        public int usuarioCriador { get; set; }
        public string criadoEm { get; set; }
        /// <summary>
        /// Entries pair an upload uuid with the document's name, the same uuid that
        /// DadosCardGDUploadArquivoParte carries for each chunk.
        /// </summary>
        public List<DadosCardGDUploadArquivoInfo> idArquivos { get; set; }
        public bool acessoWeb { get; set; }
        public int tipoDocumento { get; set; }
        public int filial { get; set; }
        public int localArquivamento { get; set; }
        public int numeroLocalizacao { get; set; }
        public string emissao { get; set; }
        public string validade { get; set; }
        public int versaoDocumento { get; set; }
        public string descricao { get; set; }
        public List<int> usuariosAcesso { get; set; }
        public List<DadosCardGDUploadArquivoCriteriosBusca> documentoCampo { get; set; }
    }
}
