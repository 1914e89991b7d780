/*
 * Upload flow for GED digital documents. A client can read a document type by pointer and the file
 * properties, post file content in parts as multipart forms, and post the document record, which
 * the domain saves and reports back as a list of included items. All calls go to the GED
 * digital-documents domain, which returns an HTTP status alongside its output.
 */
using System.IO;
using System.Net;
using System.Collections.Generic;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

using ELDETEC.Radar.API.Core;
using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.GD.DocumentosDigitais;

namespace ELDETEC.Radar.API.Controllers.GED
{
    public partial class CardsGEDController : WKControllerBase
    {
        #region Rota para a consulta do tipo de documento
        [HttpGet("uploadarquivos/letipodocumento")]
        [ProducesResponseType(typeof(DadosGDTipoDocumento), 200)]
        public IActionResult GetCriterioBuscaCampos([FromQuery] int ponteiro)
        {
            DadosGDTipoDocumento conteudoRetorno = new DadosGDTipoDocumento();
            // The pointer is passed unchanged to the domain, and a non-OK status is sent back as a
            // bodiless response.
            HttpStatusCode status = GetBaseParaRotinas().GetAcessoGED().GetDominioDocumentosDigitais().GetTipoDocumento(ponteiro, ref conteudoRetorno);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            return Ok(conteudoRetorno);
        }

        #endregion

        #region Rota para a consulta das propriedades do arquivo
        [HttpGet("uploadarquivos/propriedades")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.GD.DocumentosDigitais.DadosCardGDUploadArquivoPropriedades), 200)]
        public IActionResult GetPropriedadesArquivo()
        {
            DadosCardGDUploadArquivoPropriedades conteudoRetorno = new ELDETEC.Radar.API.Model.GD.DocumentosDigitais.DadosCardGDUploadArquivoPropriedades();
            HttpStatusCode status = GetBaseParaRotinas().GetAcessoGED().GetDominioDocumentosDigitais().GetPropriedadesArquivo( ref conteudoRetorno);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            return Ok(conteudoRetorno);
        }

        #endregion

        #region Rota para receber partes do Arquivo
        [HttpPost("uploadarquivos/arquivo")]
        [ProducesResponseType(200)]
        public IActionResult PostParteArquivo([FromForm]  DadosCardGDUploadArquivoParte parteArquivo)
        {
            // The part's other fields bind from the form, but its bytes come from
            // Request.Form.Files; a request with no file gets 400 and a message before the domain
            // is called.
            if (Request.Form.Files.Count == 0)
                return BadRequest("A requisição para o WebService veio sem o arquivo anexado!");

            // Only the first attached file is read; if two files are sent, the second is ignored.
            IFormFile arquivo = this.Request.Form.Files[0];
            MemoryStream memoryStream = new MemoryStream();
            // The whole part is buffered in memory, and its bytes are stored on
            // parteArquivo.arquivo for the domain to use.
            arquivo.CopyTo(memoryStream);
            parteArquivo.arquivo = memoryStream.ToArray();

            HttpStatusCode status = GetBaseParaRotinas().GetAcessoGED().GetDominioDocumentosDigitais().RecebeParteArquivo(parteArquivo);
            // Unlike the GET routes, a failure here is a 400 whose body carries the domain's
            // status value.
            if(status != HttpStatusCode.OK)
                return BadRequest(status);
            return Ok();
        }

        #endregion

        #region Rota para a gravação de um arquivo
        [HttpPost("uploadarquivos/")]
        [ProducesResponseType(typeof(IEnumerable<DadosCardGDUploadArquivoIncluido>), 200)]
        public IActionResult PostRegistroDigitalDocumento([FromBody] DadosCardGDUploadArquivo arquivo)
        {
            List<DadosCardGDUploadArquivoIncluido> incluidos = new List<DadosCardGDUploadArquivoIncluido>();

            HttpStatusCode status = GetBaseParaRotinas().GetAcessoGED().GetDominioDocumentosDigitais().GravaRegistroDocumento(arquivo, ref incluidos);

            // On failure the reply is 422 but still carries whatever the domain put into the list.
            if (status != HttpStatusCode.OK)
                return UnprocessableEntity(incluidos);
            return Ok(incluidos);
        }

        #endregion
    }
}
