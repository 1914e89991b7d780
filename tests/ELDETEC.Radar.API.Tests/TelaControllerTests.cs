/*
 * Exercises screen configuration, DUIMP listing and detail, and the panel cards over HTTP. It
 * checks how access locks follow user permissions and the licensed module mask. The constructor
 * reseeds permissions, one SISCOMEX credential, six DUIMP rows and six menu analytics rows for
 * every test. All of them are dated relative to today through Dia, so the period filters give the
 * same result on any day. The test that rewrites the credential relies on that reseeding, while
 * the one that rewrites Empresa restores it in finally because the Radar collection fixture is
 * shared.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;
using static ELDETEC.Radar.API.Tests.AmbienteTeste;

namespace ELDETEC.Radar.API.Tests
{
    /// <summary>
    /// Screen access settings and DUIMP screens (v1/telas) and the Painel ELDETEC Radar cards.
    /// </summary>
    [Collection("Radar")]
    public class TelaControllerTests
    {
        private readonly AmbienteTeste _ambiente;

        /// <summary>
        /// Seventeen routes whose configs must each carry their own id and component; index 14 is
        /// producao/demandasproducao, which the first test checks by position.
        /// </summary>
        private static readonly string[] Telas =
        {
            "gerenciador/contratos", "gerenciador/faturamento", "empresarial/indice", "compras/ordenscompras",
            "compras/registroentradas", "compras/conhecimentostransportes", "rvi/arquivoseletronicos",
            "compras/solicitacoescompras", "compras/cotacoes", "ged/registrodocumentosdigitais",
            "ged/controlerevisaodocumentos", "ged/uploadarquivos", "producao/ordensproducao",
            "financeiro/conciliacaotesourariabanco", "producao/demandasproducao",
            "tributacaoconsumo/geracaonfdebitocredito", "empresarial/credenciaissiscomex"
        };

        public TelaControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // User 2 holds 71114 and 71191; user 4 holds only 71113.
            _ambiente.Tabela("EMPRESA_TESTE", "Permissoes",
                new { Usuario = 2, Permissao = 71114 }, new { Usuario = 2, Permissao = 71191 }, new { Usuario = 4, Permissao = 71113 });
            // A production credential (TipoAmbiente 1) valid ten days ahead, whose last
            // consultation is later shown as dd/MM/yyyy HH:mm.
            _ambiente.Tabela("EMPRESA_TESTE", "CredenciaisSiscomex", new { TipoAmbiente = 1, Validade = Dia(10), UltimaConsulta = new DateTime(2026, 12, 1, 9, 5, 0) });
            // Day offsets 0, -29, -30, -89 and +1 sit in environment 1, and -1 sits in environment
            // 0; only D-HOJE and D-TREINO carry a Detalhe.
            _ambiente.Tabela("EMPRESA_TESTE", "Duimp",
                Duimp(1, "D-HOJE", 0, 1, new { RazaoSocial = "Empresa Teste Ltda", Itens = new[] { new { NumeroItem = 1, Ncm = "84821010" } } }),
                Duimp(2, "D-29", -29, 1, null),
                Duimp(3, "D-30", -30, 1, null),
                Duimp(4, "D-89", -89, 1, null),
                Duimp(5, "D-TREINO", -1, 0, new { RazaoSocial = "Treino" }),
                Duimp(6, "D-FUTURA", 1, 1, null));
            // Lock collections for menu 71113 by user 2 on days 0, -29, -30, -89, -1 and +1, with
            // AccessLock 1, 2, 1, 4, 0 and 1.
            _ambiente.Tabela("EMPRESA_TESTE", "AnalyticsMenu",
                Coleta(0, 1), Coleta(-29, 2), Coleta(-30, 1), Coleta(-89, 4), Coleta(-1, 0), Coleta(1, 1));
        }

        /// <summary>
        /// Gives today plus the offset as a yyyyMMdd number through year*10000 + month*100 + day;
        /// for instance day 5 of month 3 adds 305 to the year times 10000.
        /// </summary>
        private static uint Dia(int dias)
        {
            DateTime data = DateTime.Today.AddDays(dias);
            return (uint)(data.Year * 10000 + data.Month * 100 + data.Day);
        }

        private static object Duimp(ulong id, string numero, int dias, int ambiente, object detalhe) => new
        {
            Id = id, NumeroDUIMP = numero, Situacao = "DESEMBARACADA", CPFDespachante = "123", Data = Dia(dias), Canal = "VERDE", TipoAmbiente = ambiente,
            ControleAduaneiro = new[] { new { Orgao = "RFB", Equipe = "EQ1", ResultadoAnalise = "LIBERADA", SituacaoConferencia = "CONCLUIDA" } },
            ControleAdministrativo = new object[0], Detalhe = detalhe
        };

        private static object Coleta(int dias, int bloqueio) => new { Usuario = 2, Sessao = 1, Data = Dia(dias), Hora = 90000, Dados = new { MenuID = 71113, AccessLock = bloqueio } };

        private HttpClient Cliente(string apelido, string senha) => _ambiente.Cliente(_ambiente.Login("EMPRESA_TESTE", apelido, senha).Token);

        private static string Bloqueio(HttpClient cliente, string tela) => Json(cliente.GetAsync("v1/telas/" + tela + "/config").Result).GetProperty("accessLock").GetString();

        [Fact]
        public void Config_das_telas_da_id_e_componente_proprios_e_bloqueio_pela_permissao_do_usuario()
        {
            HttpClient admin = Cliente("ADMIN", "senha1"), jose = Cliente("JOSE", "senha2");

            // Fetching every route as ADMIN; ids and component names must all differ, and none is
            // locked.
            var telas = Telas.Select(t => Json(admin.GetAsync("v1/telas/" + t + "/config").Result)).ToList();
            Assert.Equal(Telas.Length, telas.Select(t => t.GetProperty("id").GetUInt32()).Distinct().Count());
            Assert.Equal(Telas.Length, telas.Select(t => t.GetProperty("component").GetString()).Distinct().Count());
            Assert.All(telas, t => Assert.Equal("Nenhum", t.GetProperty("accessLock").GetString()));
            Assert.Equal(71114u, telas[14].GetProperty("id").GetUInt32());
            Assert.Equal("PPLMIX", telas[14].GetProperty("component").GetString());

            // JOSE holds 71114 and opens demandasproducao; ordensproducao is locked for him yet
            // open to PEDRO, whose only permission is 71113.
            Assert.Equal("Nenhum", Bloqueio(jose, "producao/demandasproducao"));
            Assert.Equal("Permissao", Bloqueio(jose, "producao/ordensproducao"));
            Assert.Equal("Nenhum", Bloqueio(Cliente("PEDRO", "senha4"), "producao/ordensproducao"));
        }

        [Fact]
        public void Config_das_telas_bloqueia_o_modulo_nao_licenciado_mesmo_ao_supervisor()
        {
            HttpClient admin = Cliente("ADMIN", "senha1");
            // Modulos is 4095 minus 64, so bit 64 is clear; the finally block writes back 4095 for
            // the other tests.
            _ambiente.Tabela("EMPRESA_TESTE", "Empresa", new { ID = 1, RazaoSocial = "Empresa Teste Ltda", Versao = "2026.12", CodigoCliente = 77, Modulos = 4095 - 64 });
            try
            {
                // Both production screens lock with Personalizacao even for the supervisor, while
                // compras/cotacoes stays open.
                Assert.Equal("Personalizacao", Bloqueio(admin, "producao/demandasproducao"));
                Assert.Equal("Personalizacao", Bloqueio(admin, "producao/ordensproducao"));
                Assert.Equal("Nenhum", Bloqueio(admin, "compras/cotacoes"));
            }
            finally
            {
                _ambiente.Tabela("EMPRESA_TESTE", "Empresa", new { ID = 1, RazaoSocial = "Empresa Teste Ltda", Versao = "2026.12", CodigoCliente = 77, Modulos = 4095 });
            }
        }

        [Fact]
        public void Duimp_lista_as_declaracoes_do_periodo_no_ambiente_da_credencial_e_guarda_o_periodo()
        {
            HttpClient jose = Cliente("JOSE", "senha2");
            // With nothing stored, the period defaults to Ultimos60Dias.
            Assert.Equal("Ultimos60Dias", Json(jose.GetAsync("v1/telas/duimp/configuracao").Result).GetProperty("tipoPeriodoConsulta").GetString());

            // Ultimos30Dias in the credential's Producao environment: D-HOJE and D-29 qualify,
            // D-30 falls just outside, D-FUTURA lies ahead and D-TREINO belongs to the other
            // environment.
            JsonElement conteudo = Json(jose.GetAsync("v1/telas/duimp?TipoPeriodoConsulta=Ultimos30Dias").Result);
            Assert.Equal("Producao", conteudo.GetProperty("tipoAmbiente").GetString());
            Assert.True(conteudo.GetProperty("credencialValida").GetBoolean());
            Assert.Equal("01/12/2026 09:05", conteudo.GetProperty("dataHoraUltimaConsultaSISCOMEX").GetString());
            var duimps = conteudo.GetProperty("dadosRetorno").EnumerateArray().ToList();
            Assert.Equal(new[] { "D-HOJE", "D-29" }, duimps.Select(d => d.GetProperty("numeroDUIMP").GetString()));
            // acoes is Visualizar only for the row that has a Detalhe.
            Assert.Equal(new[] { "Visualizar", "Nenhum" }, duimps.Select(d => d.GetProperty("acoes").GetString()));
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), duimps[0].GetProperty("data").GetString());
            Assert.Equal("RFB", duimps[0].GetProperty("controleAduaneiro")[0].GetProperty("orgao").GetString());

            // The query stored JOSE's period while PEDRO still gets the default, so the choice is
            // kept per user.
            Assert.Equal("Ultimos30Dias", Json(jose.GetAsync("v1/telas/duimp/configuracao").Result).GetProperty("tipoPeriodoConsulta").GetString());
            Assert.Equal("Ultimos60Dias", Json(Cliente("PEDRO", "senha4").GetAsync("v1/telas/duimp/configuracao").Result).GetProperty("tipoPeriodoConsulta").GetString());
            // Ninety days brings in D-HOJE, D-29, D-30 and D-89.
            Assert.Equal(4, Json(jose.GetAsync("v1/telas/duimp?TipoPeriodoConsulta=Ultimos90Dias").Result).GetProperty("dadosRetorno").GetArrayLength());
        }

        [Fact]
        public void Duimp_sem_credencial_ou_vencida_nao_e_valida_e_sem_credencial_le_o_treinamento()
        {
            HttpClient admin = Cliente("ADMIN", "senha1");
            // A credential that expired yesterday is reported invalid, and the last-consultation
            // field is omitted.
            _ambiente.Tabela("EMPRESA_TESTE", "CredenciaisSiscomex", new { TipoAmbiente = 1, Validade = Dia(-1) });
            JsonElement vencida = Json(admin.GetAsync("v1/telas/duimp").Result);
            Assert.False(vencida.GetProperty("credencialValida").GetBoolean());
            Assert.False(vencida.TryGetProperty("dataHoraUltimaConsultaSISCOMEX", out _));

            // With the credential table emptied the environment falls back to Treinamento, where
            // only D-TREINO exists and its detail can be read.
            _ambiente.Tabela("EMPRESA_TESTE", "CredenciaisSiscomex");
            JsonElement semCredencial = Json(admin.GetAsync("v1/telas/duimp").Result);
            Assert.Equal("Treinamento", semCredencial.GetProperty("tipoAmbiente").GetString());
            Assert.Equal("D-TREINO", semCredencial.GetProperty("dadosRetorno").EnumerateArray().Single().GetProperty("numeroDUIMP").GetString());
            Assert.Equal("Treino", Json(admin.GetAsync("v1/telas/duimp/D-TREINO").Result).GetProperty("razaoSocial").GetString());
        }

        [Fact]
        public void Duimp_detalhada_devolve_a_declaracao_e_404_se_nao_ha_detalhe_no_ambiente()
        {
            HttpClient admin = Cliente("ADMIN", "senha1");

            // Under the production credential, D-HOJE's detail returns with its items. D-29 has no
            // Detalhe and D-TREINO sits in the other environment, so both answer 404 just like an
            // unknown number.
            JsonElement duimp = Json(admin.GetAsync("v1/telas/duimp/D-HOJE").Result);
            Assert.Equal("84821010", duimp.GetProperty("itens")[0].GetProperty("ncm").GetString());
            Assert.Equal(HttpStatusCode.NotFound, admin.GetAsync("v1/telas/duimp/D-29").Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, admin.GetAsync("v1/telas/duimp/D-TREINO").Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, admin.GetAsync("v1/telas/duimp/NAO-EXISTE").Result.StatusCode);
        }

        [Fact]
        public void Painel_libera_as_secoes_pela_permissao_e_conta_os_bloqueios_dos_ultimos_dias()
        {
            HttpClient jose = Cliente("JOSE", "senha2"), pedro = Cliente("PEDRO", "senha4");
            // PEDRO, holding only 71113, gets 403 on every section, while JOSE gets 200.
            foreach (string secao in new[] { "indice-inovacao", "custo-decisao-nao-tomada", "modulos-acessados-inexplorados", "bloqueios-usuarios" })
                Assert.Equal(HttpStatusCode.Forbidden, pedro.GetAsync("v1/cards/" + secao).Result.StatusCode);
            Assert.Equal(HttpStatusCode.OK, jose.GetAsync("v1/cards/indice-inovacao").Result.StatusCode);

            // Only rows with a nonzero lock inside the window count. The default takes days 0 and
            // -29, giving 2. QtdDias=90 adds -30 and -89, giving 4, still skipping the lock-0 row
            // and the future one. QtdDias=0 counts none.
            Assert.Equal(2u, Json(jose.GetAsync("v1/cards/bloqueios-usuarios").Result).GetProperty("qtdBloqueios").GetUInt32());
            Assert.Equal(4u, Json(jose.GetAsync("v1/cards/bloqueios-usuarios?QtdDias=90").Result).GetProperty("qtdBloqueios").GetUInt32());
            Assert.Equal(0u, Json(jose.GetAsync("v1/cards/bloqueios-usuarios?QtdDias=0").Result).GetProperty("qtdBloqueios").GetUInt32());
        }
    }
}
