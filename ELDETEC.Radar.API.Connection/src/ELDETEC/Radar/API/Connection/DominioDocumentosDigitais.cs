/*
 * Serves the digital documents card and a two-step file upload. BuscaDocumentosDigitais merges the
 * request with the filter kept by GravaFiltro and read by BuscaFiltro. It then narrows the
 * company's documents visible to the user by situation flags, inclusion date and quick search,
 * counts them per situation and pages the rows. RecebeParteArquivo checks each part against the
 * limits from GetPropriedadesArquivo and stores it in PartesArquivos under its uuid and index.
 * GravaRegistroDocumento then turns each file whose parts add up to its declared size into a new
 * DocumentosDigitais entry and ties those parts to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.GD.DocumentosDigitais;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The digital documents card with its saved filter, and the upload of files in parts (table
    /// PartesArquivos) that are then registered as documents.
    /// </summary>
    public class DominioDocumentosDigitais : DominioGEDBase
    {
        /// <summary>
        /// Each value is tested as a bit flag against a mask; the array order gives the ids that
        /// BuscaPropriedadesSituacoes returns.
        /// </summary>
        private static readonly (Situacao Situacao, string Nome)[] Situacoes =
        {
            (Situacao.Vencido, "Vencido"), (Situacao.Obsoleto, "Obsoleto"), (Situacao.Elaboracao, "Em elaboração"), (Situacao.Revisao, "Em revisão"),
            (Situacao.Aprovacao, "Em aprovação"), (Situacao.Publicacao, "Em publicação"), (Situacao.Aprovado, "Aprovado")
        };

        public DominioDocumentosDigitais(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The period and the situations considered that the query leaves unset come from the saved
        /// filter. The header counts the user's documents of those per situation; the rows are the
        /// ones of filtroSituacao (0 or Todos: all) holding the quick search, paged.
        /// </summary>
        public HttpStatusCode BuscaDocumentosDigitais(ref FiltroNET filtro, ref CardSimplificadoNET card)
        {
            // The saved filter is read on every call, even when the request sets all of its own
            // fields.
            FiltroNET gravado = null;
            BuscaFiltro(ref gravado);
            // Invalido marks a period the request left unset; the whole period, both bounds
            // included, is then taken from the saved filter.
            if (filtro.periodo == FiltroOpcaoPeriodo.Invalido)
            {
                filtro.periodo = gravado.periodo;
                filtro.periodoInicial = gravado.periodoInicial;
                filtro.periodoFinal = gravado.periodoFinal;
            }
            // 0 means unset here; if the saved value is also 0, Todas below widens it to every
            // situation.
            if (filtro.situacoesConsiderar == 0)
                filtro.situacoesConsiderar = gravado.situacoesConsiderar;

            // Both bounds null means no date restriction; any period other than AnoAtual and
            // Personalizado leaves them null.
            DateTime? inicio = null, fim = null;
            // AnoAtual spans 1 January to 31 December of the current year, each at midnight.
            if (filtro.periodo == FiltroOpcaoPeriodo.AnoAtual)
                (inicio, fim) = (new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31));
            else if (filtro.periodo == FiltroOpcaoPeriodo.Personalizado)
                (inicio, fim) = (LeData(filtro.periodoInicial), LeData(filtro.periodoFinal));

            // A document passes when its situation shares a bit with this mask, e.g.
            // Vencido|Aprovado keeps both kinds and drops the rest.
            uint considerar = Todas(filtro.situacoesConsiderar);
            // The inclusion date is parsed once per document. When it does not parse it is null,
            // the lifted comparison with a set bound is false, and the document is dropped.
            var documentos = LeDocumentos().Where(VisivelAoUsuario)
                .Select(d => (Documento: d, Situacao: (uint)SituacaoAtual(d), Inclusao: LeData(d.DmaInclusao)))
                .Where(d => (d.Situacao & considerar) != 0 && (inicio == null || d.Inclusao >= inicio) && (fim == null || d.Inclusao <= fim))
                .ToList();
            card.TipoCard = IdCardGED;
            // One key per considered situation, counting documents after the visibility, situation
            // and period filters but before filtroSituacao and the quick search; a situation with
            // no documents still gets 0.
            card.dadosCabecalho = Situacoes.Where(s => ((uint)s.Situacao & considerar) != 0)
                .ToDictionary(s => (uint)s.Situacao, s => (uint)documentos.Count(d => d.Situacao == (uint)s.Situacao));

            // Rows are narrowed from the already filtered list, so only situations in both
            // situacoesConsiderar and filtroSituacao can appear.
            uint listar = Todas(filtro.filtroSituacao);
            string busca = filtro.buscaRapida;
            var linhas = documentos.Where(d => (d.Situacao & listar) != 0 && ContemBusca(d.Documento, busca)).ToList();
            card.paginacao = new DadosConsultaPaginacao();

            HashSet<uint> revisao = TiposComControleRevisao();
            // Page size falls back to 10 when qtdItens is 0 or less, and Pagina receives the fresh
            // paginacao object together with the rows.
            card.dados = DominioConsultas.Pagina(linhas, filtro.numPagina, filtro.qtdItens > 0 ? filtro.qtdItens : 10, card.paginacao).Select(d => new CardConteudoSimplificadoNET
            {
                id = d.Documento.Posicao,
                codigo = d.Documento.Posicao.ToString(),
                nomeDocumento = d.Documento.NomeArquivo,
                tipoDocumento = d.Documento.DescricaoTipoDoc,
                localArquivamento = d.Documento.DescricaoLocalArquivamento,
                validade = d.Documento.DmaValidade,
                situacao = d.Situacao,
                situacaoDescricao = Situacoes.FirstOrDefault(s => (uint)s.Situacao == d.Situacao).Nome,
                versao = d.Documento.Versao,
                tipoArquivo = Path.GetExtension(d.Documento.NomeArquivo ?? "").TrimStart('.').ToLowerInvariant(),
                controleRevisao = revisao.Contains(d.Documento.PosicaoTipoDoc)
            }).ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// 0 and Todos both mean every situation.
        /// </summary>
        private static uint Todas(uint situacoes)
        {
            return situacoes == 0 ? (uint)Situacao.Todos : situacoes;
        }

        /// <summary>
        /// The quick search looks in the code, name, type, filing location, description and search
        /// criteria values of the document (any case).
        /// </summary>
        private static bool ContemBusca(RegistroDocumentoDigital documento, string busca)
        {
            // A null, empty or blank search matches every document.
            if (string.IsNullOrWhiteSpace(busca))
                return true;
            // Null Campos adds no values, and null fields are treated as empty in the test below.
            IEnumerable<string> textos = new[] { documento.Posicao.ToString(), documento.NomeArquivo, documento.DescricaoTipoDoc, documento.DescricaoLocalArquivamento, documento.Descricao }
                .Concat((documento.Campos ?? new List<DadosCardGDUploadArquivoCriteriosBusca>()).Select(c => c.texto));
            // The search is trimmed, then matched as a substring ignoring case, e.g. " nota "
            // finds "NOTA fiscal 12".
            return textos.Any(t => (t ?? "").Contains(busca.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public void BuscaPropriedadesSituacoes(ref PropriedadesSituacaoNET propriedades)
        {
            // Ids run from 1 to 7 by array position and do not depend on the situation's flag
            // value.
            propriedades.dados = Situacoes.Select((s, i) => new ConteudoPropriedadesSituacaoNET { id = (uint)i + 1, label = s.Nome, situacao = (uint)s.Situacao }).ToList();
        }

        /// <summary>
        /// The filter the user saved, or the default one.
        /// </summary>
        public void BuscaFiltro(ref FiltroNET filtro)
        {
            // The filter is stored under this class's name, the same key GravaFiltro writes; with
            // nothing stored, a default FiltroNET is returned.
            string json = _baseParaRotinas.LeFiltro(nameof(DominioDocumentosDigitais));
            filtro = json == null ? new FiltroNET() : JsonSerializer.Deserialize<FiltroNET>(json);
        }

        public void GravaFiltro(FiltroNET filtro)
        {
            // The whole filter is written as JSON, so a later BuscaFiltro gets back every field
            // set here.
            _baseParaRotinas.GravaFiltro(nameof(DominioDocumentosDigitais), JsonSerializer.Serialize(filtro));
        }

        public void BuscaTipoValorMT(ref List<DadosTipoValorMT> lista)
        {
            // Replaces the caller's list with all rows of TiposValorMT.
            lista = BancoDados.Le<DadosTipoValorMT>(_baseParaRotinas.GetEmpresa(), "TiposValorMT");
        }

        /// <summary>
        /// What the upload form needs for the document type; NotFound when there is no such type.
        /// </summary>
        public HttpStatusCode GetTipoDocumento(int ponteiro, ref DadosGDTipoDocumento tipoDocumento)
        {
            RegistroTipoDocumento tipo = LeTiposDocumento().FirstOrDefault(t => t.ID == ponteiro);
            if (tipo == null)
                return HttpStatusCode.NotFound;
            // A type without Formulario still answers OK and leaves the caller's object as it was.
            tipoDocumento = tipo.Formulario ?? tipoDocumento;
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The company's upload limits (table PropriedadesUpload); NotFound when it has none.
        /// </summary>
        public HttpStatusCode GetPropriedadesArquivo(ref DadosCardGDUploadArquivoPropriedades propriedades)
        {
            // Only the first row of PropriedadesUpload counts.
            DadosCardGDUploadArquivoPropriedades gravadas = BancoDados.Le<DadosCardGDUploadArquivoPropriedades>(_baseParaRotinas.GetEmpresa(), "PropriedadesUpload").FirstOrDefault();
            if (gravadas == null)
                return HttpStatusCode.NotFound;
            propriedades = gravadas;
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Keeps a part of the file uuid (a part sent again replaces the one of its index). Refused:
        /// an extension the upload limits do not allow (UnsupportedMediaType), a file larger than they
        /// allow or parts beyond the file's size (RequestEntityTooLarge), a part of a file already
        /// registered (Conflict), a part with no uuid (BadRequest).
        /// </summary>
        public HttpStatusCode RecebeParteArquivo(DadosCardGDUploadArquivoParte parte)
        {
            DadosCardGDUploadArquivoPropriedades propriedades = null;
            // Without upload limits, the part is refused with the NotFound from
            // GetPropriedadesArquivo before any other check.
            HttpStatusCode status = GetPropriedadesArquivo(ref propriedades);
            if (status != HttpStatusCode.OK)
                return status;
            if (string.IsNullOrEmpty(parte.uuid))
                return HttpStatusCode.BadRequest;
            // The extension is trimmed and its leading dots removed, as are the allowed ones, so
            // ".PDF" matches an allowed "pdf".
            string extensao = (parte.extensao ?? "").Trim().TrimStart('.');
            if (!propriedades.desconsiderarExtensoes && !(propriedades.extensoesPermitidas ?? new List<string>())
                    .Any(e => string.Equals(e.Trim().TrimStart('.'), extensao, StringComparison.OrdinalIgnoreCase)))
                return HttpStatusCode.UnsupportedMediaType;
            // MB multiplies by 1048576 and any other unit by 1024, so 5 MB gives 5242880 and a
            // declared total of 6000000 is refused. This checks the declared size, not the bytes
            // received.
            long maximo = propriedades.tamanhoMaximo * (propriedades.tipoTamanhoMaximo == TipoTamanhoArquivo.MB ? 1024 * 1024 : 1024);
            if (parte.tamanhoTotalArquivo > maximo)
                return HttpStatusCode.RequestEntityTooLarge;

            string baseDados = _baseParaRotinas.GetEmpresa();
            List<RegistroParteArquivo> partes = BancoDados.Le<RegistroParteArquivo>(baseDados, "PartesArquivos");
            // Once parts carry a document (Documento not 0), their uuid takes no new parts.
            if (partes.Any(p => p.uuid == parte.uuid && p.Documento != 0))
                return HttpStatusCode.Conflict;
            // The part with the same index is removed before the size check so a resend can
            // replace it; the removal only reaches storage when the list is written below.
            partes.RemoveAll(p => p.uuid == parte.uuid && p.index == parte.index);
            // The stored parts of the uuid plus this one must not exceed the declared total. With
            // a total of 100, 60 stored and a new part of 50, the sum is 110 and the part is
            // refused.
            if (partes.Where(p => p.uuid == parte.uuid).Sum(p => (long)p.arquivo.Length) + parte.arquivo.Length > parte.tamanhoTotalArquivo)
                return HttpStatusCode.RequestEntityTooLarge;

            partes.Add(new RegistroParteArquivo
            {
                index = parte.index,
                uuid = parte.uuid,
                hash = parte.hash,
                tamanhoTotalArquivo = parte.tamanhoTotalArquivo,
                extensao = extensao,
                arquivo = parte.arquivo
            });
            // The whole table is rewritten with the added part; a refused part returns earlier and
            // leaves the table untouched.
            BancoDados.Grava(baseDados, "PartesArquivos", partes);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// One document per file received whole, with the metadata sent; a file not received whole,
        /// already registered or of an unknown document type gets an error and the answer is
        /// UnprocessableEntity.
        /// </summary>
        public HttpStatusCode GravaRegistroDocumento(DadosCardGDUploadArquivo arquivo, ref List<DadosCardGDUploadArquivoIncluido> incluidos)
        {
            // The type, filing location, parts and documents are each read once and shared by
            // every file in the call.
            string baseDados = _baseParaRotinas.GetEmpresa();
            RegistroTipoDocumento tipo = LeTiposDocumento().FirstOrDefault(t => t.ID == arquivo.tipoDocumento);
            DadosConsultaLocalArquivamentoConteudo local = BancoDados.Le<DadosConsultaLocalArquivamentoConteudo>(baseDados, "LocaisArquivamento")
                .FirstOrDefault(l => l.ID == arquivo.localArquivamento);
            List<RegistroParteArquivo> partes = BancoDados.Le<RegistroParteArquivo>(baseDados, "PartesArquivos");
            List<RegistroDocumentoDigital> documentos = LeDocumentos();

            foreach (DadosCardGDUploadArquivoInfo info in arquivo.idArquivos ?? new List<DadosCardGDUploadArquivoInfo>())
            {
                List<RegistroParteArquivo> doArquivo = partes.Where(p => p.uuid == info.uuid).ToList();
                // Checks run in order: an unknown type, which gives the same error for every file;
                // received bytes that differ from the first part's declared total; then a part
                // already tied to a document. Completeness is judged by byte count alone.
                string erro = tipo == null ? $"Tipo de documento {arquivo.tipoDocumento} não encontrado."
                    : doArquivo.Count == 0 || doArquivo.Sum(p => (long)p.arquivo.Length) != doArquivo[0].tamanhoTotalArquivo ? $"O arquivo {info.nomeDocumento} não foi recebido por completo."
                    : doArquivo[0].Documento != 0 ? $"O arquivo {info.nomeDocumento} já foi registrado no documento {doArquivo[0].Documento}."
                    : null;
                if (erro != null)
                {
                    // The file is skipped but the loop goes on, so other files can still be
                    // registered.
                    incluidos.Add(new DadosCardGDUploadArquivoIncluido { erro = true, mensagem = erro });
                    continue;
                }

                // A blank name falls back to the uuid, and the stored extension is appended unless
                // the name already ends with it: "contrato" with "pdf" gives "contrato.pdf", while
                // "Contrato.PDF" stays as it is.
                string nome = string.IsNullOrWhiteSpace(info.nomeDocumento) ? info.uuid : info.nomeDocumento.Trim();
                string extensao = doArquivo[0].extensao;
                if (!string.IsNullOrEmpty(extensao) && !nome.EndsWith("." + extensao, StringComparison.OrdinalIgnoreCase))
                    nome += "." + extensao;
                // Posicao is the highest position plus one, taken over a list that grows in this
                // loop, so two files added after position 41 get 42 and 43. A type with revision
                // control starts in Elaboracao and any other in Aprovado. A missing creation date
                // becomes today, and a missing location leaves its description null.
                RegistroDocumentoDigital documento = new RegistroDocumentoDigital
                {
                    Posicao = documentos.Count == 0 ? 1 : documentos.Max(d => d.Posicao) + 1,
                    Situacao = (byte)(tipo.ControleRevisao ? Situacao.Elaboracao : Situacao.Aprovado),
                    DmaValidade = FormataData(LeData(arquivo.validade)),
                    DescricaoTipoDoc = tipo.Nome,
                    DmaInclusao = FormataData(LeData(arquivo.criadoEm) ?? DateTime.Today),
                    Versao = (uint)arquivo.versaoDocumento,
                    DescricaoLocalArquivamento = local?.Nome,
                    PosicaoTipoDoc = (uint)tipo.ID,
                    NomeArquivo = nome,
                    TamanhoArquivo = (ulong)doArquivo[0].tamanhoTotalArquivo,
                    ListaUsuario = (arquivo.usuariosAcesso ?? new List<int>()).Select(u => (uint)u).ToList(),
                    Descricao = arquivo.descricao,
                    Filial = (uint)arquivo.filial,
                    NumeroLocalizacao = (uint)arquivo.numeroLocalizacao,
                    DmaEmissao = FormataData(LeData(arquivo.emissao)),
                    AcessoWeb = arquivo.acessoWeb,
                    UsuarioCriador = (uint)arquivo.usuarioCriador,
                    Campos = arquivo.documentoCampo
                };
                documentos.Add(documento);
                // Once the parts point to the new position, RecebeParteArquivo answers Conflict
                // for that uuid, and a later registration reports the file as already registered;
                // the parts stay in the table.
                doArquivo.ForEach(p => p.Documento = documento.Posicao);
                incluidos.Add(new DadosCardGDUploadArquivoIncluido { codigo = (int)documento.Posicao, mensagem = $"Documento {documento.Posicao} incluído." });
            }
            // Both tables are rewritten after the loop, documents first, even when every file
            // failed.
            BancoDados.Grava(baseDados, "DocumentosDigitais", documentos);
            BancoDados.Grava(baseDados, "PartesArquivos", partes);
            // A single failed file makes the whole answer UnprocessableEntity, though the other
            // files were registered. Entries already in incluidos count too, and the list must not
            // be null.
            return incluidos.Any(i => i.erro) ? HttpStatusCode.UnprocessableEntity : HttpStatusCode.OK;
        }
    }
}
