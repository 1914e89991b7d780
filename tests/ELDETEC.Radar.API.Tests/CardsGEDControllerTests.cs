/*
 * Exercises the document-management cards API end to end over HTTP. The constructor seeds the
 * EMPRESA_TESTE tables through the shared fixture, then each test logs in, calls routes under
 * v1/cards and checks the JSON. The listing, saved-filter, expiring-records, storage and lookup
 * tests read only the seeded rows. The upload tests send a file in numbered parts tied together by
 * a uuid and then register those uuids as documents, so their calls must run in that order.
 * Expected values are traced from each seeded document's allowed users, status, validity offset,
 * size and type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    [Collection("Radar")]
    public class CardsGEDControllerTests
    {
        private readonly AmbienteTeste _ambiente;
        /// <summary>
        /// Caches one token per user name so a test logs in at most once per user; xUnit builds a
        /// fresh instance of the class for every test, so the cache never outlives a test.
        /// </summary>
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private const string Base = "EMPRESA_TESTE";
        /// <summary>
        /// Bytes in a mebibyte, used for the seeded file sizes so the storage card's MB figures
        /// come out as whole numbers.
        /// </summary>
        private const long MB = 1024 * 1024;

        public CardsGEDControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // Type 2 turns on revision control, which the assertions tie to the eControleRevisao
            // screen and to new uploads starting as Em elaboração; type 1 leaves it off.
            _ambiente.Tabela(Base, "TiposDocumento",
                new { ID = 1, Codigo = "CTR", Nome = "Contrato", ControleRevisao = false },
                new { ID = 2, Codigo = "PRO", Nome = "Procedimento", ControleRevisao = true,
                    Formulario = new { valorValidade = 6, eTipoPeriodoValidade = 1, criteriosBuscas = new[] { new { Id = 1, TipoCampo = 6, Label = "Setor" } } } });
            _ambiente.Tabela(Base, "LocaisArquivamento", new { ID = 1, Codigo = "ARQ", Nome = "Arquivo" }, new { ID = 2, Codigo = "JUR", Nome = "Jurídico" });
            _ambiente.Tabela(Base, "TiposValorMT", new { ID = 1, Codigo = "VT", Nome = "Valor total" });
            // One GB is the capacity the storage card measures against: the 968 MB seeded below
            // leaves 56 MB free and 94.53 percent used.
            _ambiente.Tabela(Base, "ArmazenamentoGED", new { fArmazenamentoDisponivelGB = 1 });
            // Upload rules give the allowed extensions with mixed dot and case, and a maximum of 1
            // in size unit 0, which the properties route reports as KB.
            _ambiente.Tabela(Base, "PropriedadesUpload", new { desconsiderarExtensoes = false, extensoesPermitidas = new[] { "pdf", ".TXT" }, tamanhoMaximo = 1, tipoTamanhoMaximo = 0 });
            // JOSE (2) sees every document but 2; 4 expired and stays Aprovado in the table, 5 is of last year.
            _ambiente.Tabela(Base, "DocumentosDigitais",
                Documento(1, 1, 64, 10, 0, 512 * MB, "Contrato A.pdf", new uint[0], "CT-9"),
                Documento(2, 1, 64, 45, 0, 0, "Contrato B.pdf", new uint[] { 4 }),
                Documento(3, 2, 8, 45, 0, 256 * MB, "POP.docx", new uint[0]),
                Documento(4, 1, 64, -1, 0, 100 * MB, "Vencido.pdf", new uint[0]),
                Documento(5, 2, 2, 5, -400, 100 * MB, "Antigo.docx", new uint[0]),
                Documento(6, 1, 4, 200, 0, 0, "Minuta.pdf", new uint[] { 2 }));
            _ambiente.Tabela(Base, "PartesArquivos");
            _ambiente.Tabela(Base, "FiltrosGravados");
        }

        /// <summary>
        /// Builds one DocumentosDigitais row: validade and inclusao are day offsets from today,
        /// tipo 1 is named Contrato and any other Procedimento, usuarios restricts who sees the row
        /// (rows with an empty list show up for both JOSE and PEDRO), and campo fills the single
        /// search field, e.g. CT-9 for document 1.
        /// </summary>
        private static object Documento(uint posicao, uint tipo, byte situacao, int validade, int inclusao, long tamanho, string nome, uint[] usuarios, string campo = "")
        {
            return new
            {
                Posicao = posicao, Situacao = situacao, DmaValidade = Data(validade), DescricaoTipoDoc = tipo == 1 ? "Contrato" : "Procedimento",
                DmaInclusao = Data(inclusao), PosicaoTipoDoc = tipo, NomeArquivo = nome, TamanhoArquivo = tamanho, ListaUsuario = usuarios,
                Campos = new[] { new { ID = 1, ponteiroID = 1, texto = campo } }
            };
        }

        /// <summary>
        /// Formats today plus the given days as dd/MM/yyyy, the form the API returns dates in, so
        /// Data(20) compares directly with a registered document's validade.
        /// </summary>
        private static string Data(int dias)
        {
            return DateTime.Today.AddDays(dias).ToString("dd/MM/yyyy");
        }

        private HttpClient Cliente(string usuario)
        {
            // Only ADMIN and JOSE have their own passwords here; any other user name, such as
            // PEDRO, logs in with senha4.
            if (!_tokens.ContainsKey(usuario))
                _tokens[usuario] = _ambiente.Login(Base, usuario, usuario == "ADMIN" ? "senha1" : usuario == "JOSE" ? "senha2" : "senha4").Token;
            return _ambiente.Cliente(_tokens[usuario]);
        }

        /// <summary>
        /// Sends a GET under v1/cards as JOSE unless another user is given, fails the test on any
        /// status but 200, and returns the parsed body; .Result blocks on each call.
        /// </summary>
        private JsonElement Get(string rota, string usuario = "JOSE")
        {
            HttpResponseMessage resposta = Cliente(usuario).GetAsync("v1/cards/" + rota).Result;
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        private void Patch(string rota, object corpo)
        {
            var conteudo = new StringContent(JsonSerializer.Serialize(corpo), Encoding.UTF8, "application/json");
            Assert.Equal(HttpStatusCode.OK, Cliente("JOSE").PatchAsync("v1/cards/" + rota, conteudo).Result.StatusCode);
        }

        /// <summary>
        /// Reads the id of every row in dados, in the order the API returned them.
        /// </summary>
        private static uint[] Ids(JsonElement card)
        {
            return card.GetProperty("dados").EnumerateArray().Select(d => d.GetProperty("id").GetUInt32()).ToArray();
        }

        /// <summary>
        /// Maps each status key in dadosCabecalho to its count, so header totals can be compared as
        /// a whole dictionary.
        /// </summary>
        private static Dictionary<string, int> Cabecalho(JsonElement card)
        {
            return card.GetProperty("dadosCabecalho").EnumerateObject().ToDictionary(p => p.Name, p => p.Value.GetInt32());
        }

        [Fact]
        public void Documentos_do_usuario_contados_por_situacao_filtrados_e_paginados()
        {
            // JOSE's current-year documents are 1, 3, 4 and 6 (2 is limited to user 4, 5 was
            // included 400 days ago); at two per page, page 2 holds 4 and 6, so totalItens is 4,
            // totalPaginas 2 and there is no next page.
            JsonElement card = Get("gestaoeletronicadocumentos?periodo=AnoAtual&qtdItens=2&numPagina=2");

            Assert.Equal(new[] { 4u, 6u }, Ids(card));
            // Document 4 was seeded with status 64, but its validity ended yesterday, so the card
            // reports it under status 1 with the Vencido label.
            Assert.Equal(("Vencido", 1u), (card.GetProperty("dados")[0].GetProperty("situacaoDescricao").GetString(), card.GetProperty("dados")[0].GetProperty("situacao").GetUInt32()));
            // The header counts each status across the listed set: key 1 for the expired 4, key 4
            // for 6, key 8 for 3 and key 64 for 1, with zero entries kept for the remaining keys.
            Assert.Equal(new Dictionary<string, int> { ["1"] = 1, ["2"] = 0, ["4"] = 1, ["8"] = 1, ["16"] = 0, ["32"] = 0, ["64"] = 1 }, Cabecalho(card));
            JsonElement paginacao = card.GetProperty("paginacao");
            Assert.Equal((4, 2, false), (paginacao.GetProperty("totalItens").GetInt32(), paginacao.GetProperty("totalPaginas").GetInt32(), paginacao.GetProperty("temProxima").GetBoolean()));

            // 65 combines the flags 64 and 1, so only document 1 and the expired document 4 are
            // listed; without a periodo the header still counts document 5 under key 2, so the
            // header does not apply filtroSituacao.
            JsonElement situacoes = Get("gestaoeletronicadocumentos?filtroSituacao=65");
            Assert.Equal(new[] { 1u, 4u }, Ids(situacoes));
            Assert.Equal(1, Cabecalho(situacoes)["2"]);
            // Quick search ignores case (ct-9 finds CT-9 in the search field), and pop matches the
            // file name POP.docx, whose type 2 carries revision control.
            Assert.Equal(new[] { 1u }, Ids(Get("gestaoeletronicadocumentos?buscaRapida=ct-9")));
            Assert.True(Get("gestaoeletronicadocumentos?buscaRapida=pop").GetProperty("dados")[0].GetProperty("controleRevisao").GetBoolean());
            // 72 is 8 plus 64, so the header keeps only those two keys; for PEDRO the same filter
            // lists 1, 2 and 3, because 6 is limited to JOSE and 4 counts as expired rather than
            // 64.
            Assert.Equal(new[] { "8", "64" }, Cabecalho(Get("gestaoeletronicadocumentos?situacoesConsiderar=72")).Keys);
            Assert.Equal(new[] { 1u, 2u, 3u }, Ids(Get("gestaoeletronicadocumentos?situacoesConsiderar=72", "PEDRO")));
            Assert.Equal("Em revisão", Get("gestaoeletronicadocumentos/situacoes").GetProperty("dados")[3].GetProperty("label").GetString());
        }

        [Fact]
        public void Filtro_gravado_vale_onde_a_consulta_nao_diz()
        {
            // With nothing saved yet, the configuration reports its period as Invalido.
            Assert.Equal("Invalido", Get("gestaoeletronicadocumentos/configuracao").GetProperty("periodo").GetString());
            // Saves a custom range from 500 to 300 days ago with status 2 only; document 5,
            // included 400 days ago with that status, is the only row inside it.
            Patch("gestaoeletronicadocumentos/configuracao", new { periodo = 2, periodoInicial = Data(-500), periodoFinal = Data(-300), situacoesConsiderar = 2 });

            JsonElement filtro = Get("gestaoeletronicadocumentos/configuracao");
            Assert.Equal(("Personalizado", 2u), (filtro.GetProperty("periodo").GetString(), filtro.GetProperty("situacoesConsiderar").GetUInt32()));
            // A request with no parameters falls back entirely on the saved filter.
            Assert.Equal(new[] { 5u }, Ids(Get("gestaoeletronicadocumentos")));
            // Overriding only the period keeps the saved status 2, and no current-year document
            // has it, so the list is empty.
            Assert.Empty(Ids(Get("gestaoeletronicadocumentos?periodo=AnoAtual")));
            // Overriding both period and statuses leaves nothing of the saved filter in play,
            // giving 1 and 3 (4 is expired, 6 has status 4).
            Assert.Equal(new[] { 1u, 3u }, Ids(Get("gestaoeletronicadocumentos?periodo=AnoAtual&situacoesConsiderar=72")));
        }

        [Fact]
        public void Registros_a_vencer_por_periodo_do_filtro()
        {
            // With no saved configuration the card groups validity into 30, 60 and 90 days.
            JsonElement card = Get("registrosvencer");
            Assert.Equal(new[] { 30u, 60u, 90u }, card.GetProperty("dados").EnumerateArray().Select(d => d.GetProperty("periodo").GetUInt32()));
            JsonElement trinta = card.GetProperty("dados")[0];
            // The 30-day group holds only document 1, due in 10 days; 33.33 is one in three
            // rounded to two places, and a type without revision control opens eDocDigital.
            Assert.Equal(("1", 33.33f, "1", "eDocDigital"), (trinta.GetProperty("quantidade").GetString(), MathF.Round(trinta.GetProperty("percentual").GetSingle(), 2),
                trinta.GetProperty("codigos")[0].GetString(), trinta.GetProperty("tipoAberturaTela").GetString()));
            // The 60-day group holds document 3, whose type has revision control.
            Assert.Equal("eControleRevisao", card.GetProperty("dados")[1].GetProperty("tipoAberturaTela").GetString());

            // The saved periods keep the order sent, 200 then 10, yet dados[1] below is the
            // 200-day group, so the card lists groups in ascending order.
            Patch("registrosvencer/configuracao", new { periodosConsiderar = new[] { 200, 10 } });
            Assert.Equal(new[] { 200u, 10u }, Get("registrosvencer/configuracao").GetProperty("periodosConsiderar").EnumerateArray().Select(p => p.GetUInt32()));
            // Document 1 falls into the 10-day group, so the 200-day group takes only 3 (45 days)
            // and 6 (exactly 200 days, so the bound is inclusive); having both types gives eAmbas.
            JsonElement duzentos = Get("registrosvencer").GetProperty("dados")[1];
            Assert.Equal(new[] { "3", "6" }, duzentos.GetProperty("codigos").EnumerateArray().Select(c => c.GetString()));
            Assert.Equal(("2", "eAmbas"), (duzentos.GetProperty("quantidade").GetString(), duzentos.GetProperty("tipoAberturaTela").GetString()));
        }

        [Fact]
        public void Armazenamento_usado_por_tipo_e_aviso_perto_do_total()
        {
            // Every seeded size counts whoever may see the document: 512 + 256 + 100 + 100 = 968
            // MB of 1024, leaving 56 MB and 94.53 percent used, which sets the warning.
            JsonElement dados = Get("armazenamento").GetProperty("dados");

            Assert.Equal(("1 GB", "968 MB", "56 MB", 94.53f, true), (dados.GetProperty("espacoTotal").GetString(), dados.GetProperty("espacoTotalUtilizado").GetString(),
                dados.GetProperty("espacoTotalDisponivel").GetString(), dados.GetProperty("espacoTotalUtilizadoPorcentagem").GetSingle(), dados.GetProperty("statusWarning").GetBoolean()));
            JsonElement contrato = dados.GetProperty("itens")[0];
            // Contract documents 1 and 4 use 512 + 100 = 612 MB, which is 63.22 percent of the 968
            // MB used and 59.77 percent of the 1024 MB total.
            Assert.Equal(("Contrato", "612 MB", 63.22f, 59.77f, "eDocDigital"), (contrato.GetProperty("label").GetString(), contrato.GetProperty("espacoUtilizado").GetString(),
                contrato.GetProperty("espacoUtilizadoPorcentagem").GetSingle(), contrato.GetProperty("espacoTotalPorcentagem").GetSingle(), contrato.GetProperty("tipoAberturaTela").GetString()));
            Assert.Equal("eControleRevisao", dados.GetProperty("itens")[1].GetProperty("tipoAberturaTela").GetString());
        }

        [Fact]
        public void Consultas_do_GED_e_formulario_do_tipo()
        {
            // The filter pro matches the code PRO regardless of case and nothing of Contrato, so
            // one row comes back; IncluirCabecalho adds a two-entry header.
            JsonElement tipos = Get("ged/tipodocumento?Filtro=pro&IncluirCabecalho=true");
            Assert.Equal("PRO", Assert.Single(tipos.GetProperty("conteudo").EnumerateArray()).GetProperty("codigo").GetString());
            Assert.Equal(2, tipos.GetProperty("cabecalho").GetArrayLength());
            // Two archive locations at one item per page leave a next page.
            Assert.True(Get("ged/localarquivamento?QtdItens=1").GetProperty("paginacao").GetProperty("temProxima").GetBoolean());
            // Existence checks look codes up regardless of case, and an unknown code returns id 0
            // with status 200 rather than an error.
            Assert.Equal("Jurídico", Get("ged/localarquivamento/existe?codigo=jur").GetProperty("nome").GetString());
            Assert.Equal(0, Get("ged/tipodocumento/existe?codigo=XX").GetProperty("id").GetInt32());
            Assert.Equal("VT", Get("ged/tipovalormt")[0].GetProperty("codigo").GetString());

            // The form stored for type 2 comes back with its period type as an enum name and its
            // search criteria kept; an unknown type id returns 404.
            JsonElement formulario = Get("uploadarquivos/letipodocumento?ponteiro=2");
            Assert.Equal(("eMes", "Setor"), (formulario.GetProperty("eTipoPeriodoValidade").GetString(), formulario.GetProperty("criteriosBuscas")[0].GetProperty("label").GetString()));
            Assert.Equal(HttpStatusCode.NotFound, Cliente("JOSE").GetAsync("v1/cards/uploadarquivos/letipodocumento?ponteiro=9").Result.StatusCode);
            // Size unit 0 is reported as KB, so uploads are capped at 1 KB.
            Assert.Equal(("KB", 1), (Get("uploadarquivos/propriedades").GetProperty("tipoTamanhoMaximo").GetString(), Get("uploadarquivos/propriedades").GetProperty("tamanhoMaximo").GetInt32()));
        }

        /// <summary>
        /// Posts one part of a chunked upload as multipart form data: index orders the part, uuid
        /// ties parts to one file, tamanhoTotalArquivo is the size the whole file must reach, and
        /// extensao is checked against the allowed list; comArquivo false leaves the file field
        /// out.
        /// </summary>
        private HttpResponseMessage Parte(int index, string uuid, string texto, long total, string extensao = "txt", bool comArquivo = true)
        {
            var form = new MultipartFormDataContent
            {
                { new StringContent(index.ToString()), "index" }, { new StringContent(uuid), "uuid" }, { new StringContent("h"), "hash" },
                { new StringContent(total.ToString()), "tamanhoTotalArquivo" }, { new StringContent(extensao), "extensao" }
            };
            if (comArquivo)
                form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(texto)), "arquivo", "parte");
            return Cliente("JOSE").PostAsync("v1/cards/uploadarquivos/arquivo", form).Result;
        }

        /// <summary>
        /// Registers uploaded uuids as documents for JOSE, each named Ata plus its uuid, at
        /// location 2, valid for 20 days, visible only to user 2 and searchable by ATA-77; returns
        /// the status with the body, which holds one result per file.
        /// </summary>
        private (HttpStatusCode, JsonElement) Registra(int tipoDocumento, params string[] uuids)
        {
            var corpo = new
            {
                usuarioCriador = 2, criadoEm = DateTime.Today.ToString("yyyy-MM-dd"), tipoDocumento, localArquivamento = 2, validade = DateTime.Today.AddDays(20).ToString("yyyy-MM-dd"),
                versaoDocumento = 1, idArquivos = uuids.Select(u => new { uuid = u, nomeDocumento = "Ata " + u }), usuariosAcesso = new[] { 2 },
                documentoCampo = new[] { new { ID = 1, ponteiroID = 1, texto = "ATA-77" } }
            };
            HttpResponseMessage resposta = Cliente("JOSE").PostAsJsonAsync("v1/cards/uploadarquivos/", corpo).Result;
            return (resposta.StatusCode, resposta.Content.ReadFromJsonAsync<JsonElement>().Result);
        }

        /// <summary>
        /// Asserts a 400 and returns the body without its surrounding quotes, where the refusal is
        /// named as a status such as Conflict.
        /// </summary>
        private static string Recusa(HttpResponseMessage resposta)
        {
            Assert.Equal(HttpStatusCode.BadRequest, resposta.StatusCode);
            return resposta.Content.ReadAsStringAsync().Result.Trim('"');
        }

        [Fact]
        public void Arquivo_em_partes_vira_documento_do_card()
        {
            // Five of the eight declared bytes arrive first, so registering now is refused with
            // 422 until part 1 brings the total to 8.
            Assert.Equal(HttpStatusCode.OK, Parte(0, "u1", "abcde", 8).StatusCode);
            Assert.Equal(HttpStatusCode.UnprocessableEntity, Registra(1, "u1").Item1);
            Assert.Equal(HttpStatusCode.OK, Parte(1, "u1", "fgh", 8).StatusCode);

            (HttpStatusCode status, JsonElement incluidos) = Registra(1, "u1");
            Assert.Equal(HttpStatusCode.OK, status);
            // The new document gets code 7, the next after the six seeded positions.
            Assert.Equal((false, 7), (incluidos[0].GetProperty("erro").GetBoolean(), incluidos[0].GetProperty("codigo").GetInt32()));
            // The name gains the uploaded extension, type 1 is Contrato, location 2 is Jurídico,
            // and a type without revision control starts as Aprovado.
            JsonElement documento = Get("gestaoeletronicadocumentos?buscaRapida=ata-77").GetProperty("dados")[0];
            Assert.Equal(("Ata u1.txt", "Contrato", "Jurídico", Data(20), "Aprovado"), (documento.GetProperty("nomeDocumento").GetString(), documento.GetProperty("tipoDocumento").GetString(),
                documento.GetProperty("localArquivamento").GetString(), documento.GetProperty("validade").GetString(), documento.GetProperty("situacaoDescricao").GetString()));
            // PEDRO sees nothing, since access was granted only to user 2.
            Assert.Empty(Ids(Get("gestaoeletronicadocumentos?buscaRapida=ata-77", "PEDRO")));
            // Due in 20 days, the new document joins the 30-day group.
            Assert.Contains("7", Get("registrosvencer").GetProperty("dados")[0].GetProperty("codigos").EnumerateArray().Select(c => c.GetString()));
        }

        [Fact]
        public void Partes_e_registros_fora_das_regras_sao_recusados()
        {
            // exe is not in the allowed list.
            Assert.Equal("UnsupportedMediaType", Recusa(Parte(0, "u2", "abc", 3, "exe")));
            // A declared total of 2000 bytes is over the 1 KB limit.
            Assert.Equal("RequestEntityTooLarge", Recusa(Parte(0, "u2", "abc", 2000)));
            Assert.Equal(HttpStatusCode.OK, Parte(0, "u2", "abc", 4).StatusCode);
            // Resending index 0 with two bytes replaces the earlier three: part 1 with three bytes
            // would make 5 of 4, while two bytes make exactly 4, which only fits if part 0 now
            // holds two bytes.
            Assert.Equal(HttpStatusCode.OK, Parte(0, "u2", "ab", 4).StatusCode);
            Assert.Equal("RequestEntityTooLarge", Recusa(Parte(1, "u2", "abc", 4)));
            // A part without the file field is rejected.
            Assert.Equal(HttpStatusCode.BadRequest, Parte(1, "u2", "", 4, comArquivo: false).StatusCode);
            // .PDF passes, so the extension check ignores case and a leading dot.
            Assert.Equal(HttpStatusCode.OK, Parte(1, "u2", "cd", 4, ".PDF").StatusCode);

            // An unknown type fails before u2 is used, so u2 can still be registered below.
            Assert.Equal("Tipo de documento 9 não encontrado.", Registra(9, "u2").Item2[0].GetProperty("mensagem").GetString());
            (HttpStatusCode status, JsonElement incluidos) = Registra(2, "u2", "nenhum");
            // Registering two uuids where one was never uploaded returns 422 yet still registers
            // u2; only the missing one is flagged as an error.
            Assert.Equal(HttpStatusCode.UnprocessableEntity, status);
            Assert.Equal((false, true), (incluidos[0].GetProperty("erro").GetBoolean(), incluidos[1].GetProperty("erro").GetBoolean()));
            // Type 2 has revision control, so the new document starts as Em elaboração; quick
            // search finds it by the name Ata u2.
            Assert.Equal("Em elaboração", Get("gestaoeletronicadocumentos?buscaRapida=ata u2").GetProperty("dados")[0].GetProperty("situacaoDescricao").GetString());
            // An already registered uuid is refused, and a further part for it is a Conflict.
            Assert.Contains("já foi registrado", Registra(2, "u2").Item2[0].GetProperty("mensagem").GetString());
            Assert.Equal("Conflict", Recusa(Parte(2, "u2", "e", 5)));
        }
    }
}
