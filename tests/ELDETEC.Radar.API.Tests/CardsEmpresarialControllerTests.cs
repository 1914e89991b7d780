/*
 * Integration tests for the business card endpoints under v1/cards: lookup listings over
 * registration tables, PiN notices, the company card, the news link, payment methods and shortcut
 * screens. The constructor reseeds EMPRESA_TESTE before each test, and PiN due dates are set
 * relative to DateTime.Now so the delay figures hold whenever the tests run. Requests go through
 * Resposta, which caches one token per user, and Get, which also requires status 200; Codigos
 * reduces an empresarial listing to its codigo column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    [Collection("Radar")]
    public class CardsEmpresarialControllerTests
    {
        private readonly AmbienteTeste _ambiente;
        /// <summary>
        /// Keyed by user name only, so a password matters only on that user's first request in a
        /// test.
        /// </summary>
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private const string Base = "EMPRESA_TESTE";

        public CardsEmpresarialControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // Five active salespeople V1 to V5; odd ids are named Impar and even ids Par, so the
            // text filter IMPAR matches V1, V3 and V5.
            _ambiente.Tabela(Base, "Vendedores", Enumerable.Range(1, 5).Select(i => (object)new { ID = i, Codigo = "V" + i, Nome = i % 2 == 0 ? "Par " + i : "Impar " + i, Ativo = "S" }).ToArray());
            _ambiente.Tabela(Base, "Filiais", new { Id = 1, Codigo = "01", Descricao = "Matriz", Pai = 0, Ativa = true },
                new { Id = 2, Codigo = "02", Descricao = "Filial Sul", Pai = 1, Ativa = false });
            // TipoConta decides which listing shows each account and ContaBase groups the GR and
            // SR accounts; CF1, type 8, shows up as both client and supplier in the tests.
            _ambiente.Tabela(Base, "Contas", Conta(1, "CL1", 3, 0), Conta(2, "FO1", 4, 0), Conta(3, "CF1", 8, 0), Conta(4, "BC1", 9, 0),
                Conta(5, "GR1", 7, 10), Conta(6, "GR2", 7, 10), Conta(7, "GR3", 7, 20), Conta(8, "SR1", 6, 30));
            // Both categories share code A and differ only in Tabela, so a lookup has to pass
            // numeroCategoria to pick one.
            _ambiente.Tabela(Base, "Categorias", new { ID = 1, Codigo = "A", Descricao = "Cat A", Tabela = 1 }, new { ID = 2, Codigo = "A", Descricao = "Cat A2", Tabela = 2 });
            _ambiente.Tabela(Base, "ItensGrade", new { ID = 1, Codigo = "AZ", Descricao = "Azul", Grade = 1 }, new { ID = 2, Codigo = "P", Descricao = "Pequeno", Grade = 2 });
            // SituacaoServico and Modulos decide which nature listing shows each row, as traced in
            // Consultas_com_discriminador_veem_so_as_linhas_dele.
            _ambiente.Tabela(Base, "Naturezas", new { ID = 1, Codigo = "5101", Descricao = "Venda", SituacaoServico = false, Modulos = 3 },
                new { ID = 2, Codigo = "1101", Descricao = "Compra", SituacaoServico = false, Modulos = 8 },
                new { ID = 3, Codigo = "01", Descricao = "Servico", SituacaoServico = true, Modulos = 8 });
            _ambiente.Tabela(Base, "Servicos", new { ID = 1, Tipo = "S", Codigo = "01", Nome = "Classe", Classificacao = "01", Cadastro = 1 },
                new { ID = 2, Tipo = "S", Codigo = "01.1", Nome = "Item", Classificacao = "01.1", Cadastro = 2 });
            // Taken once so the offsets are exact: Atrasado is 2 days and 5 hours past due when
            // the test runs.
            DateTime agora = DateTime.Now;
            // The tests expect the Destinatario 1 rows in ADMIN's results, while the row for user
            // 2 never appears there.
            _ambiente.Tabela(Base, "PiN",
                new { Destinatario = 1, Assunto = "Atrasado", Situacao = 1, Gravidade = 3, Origem = "Compras", Previsao = agora.AddDays(-2).AddHours(-5) },
                new { Destinatario = 1, Assunto = "Futuro", Situacao = 2, Gravidade = 1, Origem = "Compras", Previsao = agora.AddDays(3) },
                new { Destinatario = 1, Assunto = "Feito", Situacao = 3, Gravidade = 3, Origem = "Financeiro", Previsao = agora.AddDays(-9) },
                new { Destinatario = 2, Assunto = "De outro", Situacao = 1, Gravidade = 3, Origem = "Financeiro", Previsao = agora.AddDays(-1) });
            // Usuario 0 is the row for everyone; user 2 has its own link.
            _ambiente.Tabela(Base, "WKNews", new { Usuario = 0, URL = "https://news/todos" }, new { Usuario = 2, URL = "https://news/jose" });
            _ambiente.Tabela(Base, "FormasPagamento", new { ID = 1, Descricao = "PIX" }, new { ID = 2, Descricao = "Boleto" });
            // Grants user 2 the screen id that the PPLMIX shortcut opens.
            _ambiente.Tabela(Base, "Permissoes", new { Usuario = 2, Permissao = 71114 });
        }

        private static object Conta(int id, string codigo, int tipoConta, uint contaBase)
        {
            return new { ID = id, Codigo = codigo, Nome = "Conta " + codigo, TipoConta = tipoConta, ContaBase = contaBase };
        }

        /// <summary>
        /// User and password default to ADMIN; the raw response is returned so tests can assert
        /// error codes.
        /// </summary>
        private HttpResponseMessage Resposta(string rota, string usuario = "ADMIN", string senha = "senha1")
        {
            if (!_tokens.ContainsKey(usuario))
                _tokens[usuario] = _ambiente.Login(Base, usuario, senha).Token;
            return _ambiente.Cliente(_tokens[usuario]).GetAsync("v1/cards/" + rota).Result;
        }

        private JsonElement Get(string rota, string usuario = "ADMIN", string senha = "senha1")
        {
            HttpResponseMessage resposta = Resposta(rota, usuario, senha);
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        /// <summary>
        /// Keeps only the codigo of each item in the conteudo array of an empresarial listing, in
        /// the order the API returns them.
        /// </summary>
        private string[] Codigos(string rota)
        {
            return Get("empresarial/" + rota).GetProperty("conteudo").EnumerateArray().Select(c => c.GetProperty("codigo").GetString()).ToArray();
        }

        [Fact]
        public void Consulta_filtra_o_texto_pagina_e_traz_o_cabecalho_pedido()
        {
            // IMPAR matches the three Impar names regardless of case; at 2 per page, page 2 holds
            // only V5, the third match.
            JsonElement pagina = Get("empresarial/vendedores?Filtro=IMPAR&QtdItens=2&NumPagina=2&IncluirCabecalho=true");

            Assert.Equal(new[] { "V5" }, pagina.GetProperty("conteudo").EnumerateArray().Select(c => c.GetProperty("codigo").GetString()));
            JsonElement paginacao = pagina.GetProperty("paginacao");
            // 3 matches at 2 per page give 2 pages, so page 2 is the last.
            Assert.Equal((2, 3, 2, false), (paginacao.GetProperty("paginaAtual").GetInt32(), paginacao.GetProperty("totalItens").GetInt32(),
                paginacao.GetProperty("totalPaginas").GetInt32(), paginacao.GetProperty("temProxima").GetBoolean()));
            Assert.Contains(pagina.GetProperty("cabecalho").EnumerateArray(), c => c.GetProperty("propriedade").GetString() == "nome");
            Assert.Equal(new[] { "codigo", "nome", "apelido" }, Get("empresarial/usuarios?IncluirCabecalho=true").GetProperty("cabecalho")
                .EnumerateArray().Select(c => c.GetProperty("propriedade").GetString()));
            Assert.True(Get("empresarial/vendedores?QtdItens=2").GetProperty("paginacao").GetProperty("temProxima").GetBoolean());
            // Without IncluirCabecalho the cabecalho property is left out of the body altogether.
            Assert.False(Get("empresarial/vendedores").TryGetProperty("cabecalho", out _));
            // The inactive branch 02 is still listed.
            Assert.Equal(new[] { "01", "02" }, Codigos("filiais"));
        }

        [Fact]
        public void Existe_acha_o_codigo_exato_ou_devolve_a_linha_vazia()
        {
            // Existe matches the whole code ignoring case, so v2 finds V2, while a prefix such as
            // V or no code at all returns an empty row with id 0.
            Assert.Equal("Par 2", Get("empresarial/vendedores/existe?codigo=v2").GetProperty("nome").GetString());
            Assert.Equal(0, Get("empresarial/vendedores/existe?codigo=V").GetProperty("id").GetInt32());
            Assert.Equal(0, Get("empresarial/vendedores/existe").GetProperty("id").GetInt32());
            Assert.Equal("Filial Sul", Get("empresarial/filiais/existe?codigo=02").GetProperty("descricao").GetString());
        }

        [Fact]
        public void Contas_sao_do_tipo_pedido_e_da_conta_base()
        {
            // Clients are types 3 and 8, clients-and-suppliers types 3, 4 and 8, banks type 9.
            Assert.Equal(new[] { "CL1", "CF1" }, Codigos("clientes"));
            Assert.Equal(new[] { "CL1", "FO1", "CF1" }, Codigos("clientesfornecedores"));
            Assert.Equal(new[] { "BC1" }, Codigos("bancos"));
            // The supplier lookup rejects CL1, type 3, but finds CF1, id 3.
            Assert.Equal(0, Get("empresarial/fornecedores/existe?codigo=CL1").GetProperty("id").GetInt32());
            Assert.Equal(3, Get("empresarial/fornecedores/existe?codigo=CF1").GetProperty("id").GetInt32());

            // numeroContaBase narrows managerial accounts to one base; without it every type 7
            // account comes back, and contasbase lists each base once.
            Assert.Equal(new[] { "GR1", "GR2" }, Codigos("gerenciais?numeroContaBase=10"));
            Assert.Equal(new[] { "GR1", "GR2", "GR3" }, Codigos("gerenciais"));
            // The base filter also applies to existe, so GR3, under base 20, is not found under
            // base 10.
            Assert.Equal(0, Get("empresarial/gerenciais/existe?codigo=GR3&numeroContaBase=10").GetProperty("id").GetInt32());
            Assert.Equal(new[] { 10u, 20u }, Get("empresarial/gerenciais/contasbase").GetProperty("conteudo").EnumerateArray().Select(c => c.GetUInt32()));
            Assert.Equal(new[] { 30u }, Get("empresarial/contasaidarecursos/contasbase").GetProperty("conteudo").EnumerateArray().Select(c => c.GetUInt32()));
        }

        [Fact]
        public void Consultas_com_discriminador_veem_so_as_linhas_dele()
        {
            // Category lookups need the table number; the listing without one returns nothing.
            Assert.Equal("Cat A2", Get("empresarial/categorias/existe?codigo=A&numeroCategoria=2").GetProperty("descricao").GetString());
            Assert.Empty(Codigos("categorias"));
            // Grade items are limited to idGrade: AZ belongs to grade 1 and is not found under
            // grade 2.
            Assert.Equal(new[] { "P" }, Codigos("grades/itens?idGrade=2"));
            Assert.Equal(0, Get("empresarial/grades/itens/existe?codigo=AZ&idGrade=2").GetProperty("id").GetInt32());
            // The plain nature listing skips the row with SituacaoServico set; the module listings
            // split by Modulos, and the fiscal lookup rejects 1101.
            Assert.Equal(new[] { "5101", "1101" }, Codigos("naturezas"));
            Assert.Equal(new[] { "1101" }, Codigos("naturezasmodulocompras"));
            Assert.Equal(new[] { "5101" }, Codigos("naturezasmodulofiscal"));
            Assert.Equal(0, Get("empresarial/naturezasmodulofiscal/existe?codigo=1101").GetProperty("id").GetInt32());
            // The service situation row appears only in its own listing.
            Assert.Equal(new[] { "01" }, Codigos("situacoesservicosmodulocompras"));
            // Cadastro separates service items, 01.1, from service classes, 01.
            Assert.Equal(new[] { "01.1" }, Codigos("servicos"));
            Assert.Equal(new[] { "01" }, Codigos("servicos/classe"));
        }

        [Fact]
        public void PiN_do_usuario_filtrados_ordenados_e_com_o_atraso()
        {
            // Only ADMIN's gravity 3 notices remain, latest due date first: Atrasado, two days
            // back, before Feito, nine days back; De outro belongs to user 2.
            JsonElement pins = Get("pin?FiltroGravidade=3&Ordenacao=Descendente");
            Assert.Equal(new[] { "Atrasado", "Feito" }, pins.EnumerateArray().Select(p => p.GetProperty("assunto").GetString()));
            // Atrasado was due 2 days and 5 hours ago, and gravity 3 is described as Alta.
            Assert.Equal((2, 5, "Alta"), (pins[0].GetProperty("diasAtrasoVencimento").GetInt32(), pins[0].GetProperty("horasAtrasoVencimento").GetInt32(), pins[0].GetProperty("gravidade").GetString()));
            // Feito reports no delay even though its date is 9 days back.
            Assert.Equal(0, pins[1].GetProperty("diasAtrasoVencimento").GetInt32());

            // Feeding the default saved filter back into the query leaves only Atrasado.
            JsonElement filtro = Get("pin/filtro");
            Assert.Equal(new[] { "Atrasado" }, Get($"pin?FiltroSituacao={filtro.GetProperty("filtroSituacao")}&FiltroGravidade={filtro.GetProperty("filtroGravidade")}")
                .EnumerateArray().Select(p => p.GetProperty("assunto").GetString()));
            // Situations and gravities come as indexed lists: index 1 is Pendente and index 4 is
            // Crítica.
            Assert.Equal("Pendente", Get("pin/situacoes")[1].GetProperty("descricao").GetString());
            Assert.Equal("Crítica", Get("pin/gravidades")[4].GetProperty("descricao").GetString());
            // An unknown situation value gives 400.
            Assert.Equal(HttpStatusCode.BadRequest, Resposta("pin?FiltroSituacao=9").StatusCode);
        }

        [Fact]
        public void Card_empresa_sauda_o_usuario_e_conta_os_PiN_pendentes_por_origem()
        {
            JsonElement card = Get("empresa");

            Assert.EndsWith(", ADMIN!", card.GetProperty("saudacaoUsuario").GetString());
            // Counts active branches: 1 of 2, since Filial Sul is inactive.
            Assert.Equal("Empresa Teste Ltda - Matriz (1 de 2 filiais ativas)", card.GetProperty("mensagem").GetString());
            // Only Atrasado and Futuro, ADMIN's notices in situations 1 and 2, are awaiting
            // action, and both come from Compras; Feito is left out.
            JsonElement acao = Assert.Single(card.GetProperty("aguardandoAcao").EnumerateArray());
            Assert.Equal(("Compras", 2), (acao.GetProperty("origem").GetString(), acao.GetProperty("quantidade").GetInt32()));
        }

        [Fact]
        public void WKNews_da_o_link_do_usuario_ou_o_de_todos()
        {
            // JOSE gets the link from its own row; ADMIN has no row and falls back to the Usuario
            // 0 link.
            Assert.Equal("https://news/jose", Get("wknews", "JOSE", "senha2").GetProperty("url").GetString());
            Assert.Equal("https://news/todos", Get("wknews").GetProperty("url").GetString());
        }

        [Fact]
        public void Formas_de_pagamento_vem_todas_pela_descricao()
        {
            // All payment methods come back sorted by description.
            Assert.Equal(new[] { "Boleto", "PIX" }, Get("empresarial/buscaformaspagamentoscombo").EnumerateArray().Select(f => f.GetProperty("descricao").GetString()));
        }

        [Fact]
        public void Atalho_abre_a_tela_do_componente_com_o_bloqueio_do_usuario()
        {
            // The shortcut lookup ignores case, so pplmix finds PPLMIX, and returns screen 71114
            // unlocked for JOSE, who holds that permission.
            JsonElement tela = Get("empresarial/atalho/existe?atalho=pplmix", "JOSE", "senha2");
            Assert.Equal((71114, "PPLMIX", "Radar", "Nenhum"), (tela.GetProperty("id").GetInt32(), tela.GetProperty("component").GetString(),
                tela.GetProperty("type").GetString(), tela.GetProperty("accessLock").GetString()));
            // ANA has no grant, so the same screen comes back locked.
            Assert.Equal("Permissao", Get("empresarial/atalho/existe?atalho=PPLMIX", "ANA", "senha3").GetProperty("accessLock").GetString());
            // An unknown shortcut gives 404.
            Assert.Equal(HttpStatusCode.NotFound, Resposta("empresarial/atalho/existe?atalho=NADA").StatusCode);
        }
    }
}
