/*
 * Checks the payroll (Folha) card endpoints: configuration access locks, vacations, eSocial
 * events, monthly due-date notices, legal deadlines, payroll cost, the ConsiderarVencimentos
 * lookup, the org chart and the staff indicators. The constructor loads branches and a five-person
 * employee history into the shared environment, grants user 2 two permission ids and logs in as
 * ADMIN. Most dates are built from today, so they fall in the current month wherever the test
 * runs. Where today's date changes the answer (December, or the first days of a month), the
 * expected value is computed the same way the data was. JOSE is used as the user with restricted
 * rights.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    [Collection("Radar")]
    public class CardsFolhaControllerTests
    {
        private const string Base = "EMPRESA_TESTE";
        private readonly AmbienteTeste _ambiente;
        private readonly HttpClient _admin;
        /// <summary>
        /// Both are fixed when xUnit creates the instance, which it does once per test.
        /// </summary>
        private readonly DateTime _hoje = DateTime.Today;
        /// <summary>
        /// First day of the current month, the base for all month-relative data.
        /// </summary>
        private readonly DateTime _mes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        /// <summary>
        /// Department and cost-center objects are reused across tables, so ids, codes and names
        /// match wherever the API groups by them.
        /// </summary>
        private static readonly object Adm = new { Id = 1, Codigo = "01", Descricao = "Administrativo" };
        private static readonly object Pro = new { Id = 2, Codigo = "02", Descricao = "Produção" };
        private static readonly object CcAdm = new { Id = 1, Codigo = "1.01", Nome = "Administração" };
        private static readonly object CcPro = new { Id = 2, Codigo = "2.01", Nome = "Fábrica" };

        public CardsFolhaControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // The config test expects JOSE to open the afastamento screen (id 71183) and be
            // blocked on rescisão.
            _ambiente.Tabela(Base, "Permissoes", new { Usuario = 2, Permissao = 71183 }, new { Usuario = 2, Permissao = 71185 });
            _ambiente.Tabela(Base, "FiltrosGravados");
            _ambiente.Tabela(Base, "Filiais", new { Id = 1, Codigo = "01", Descricao = "Matriz", Pai = 0, Ativa = true }, new { Id = 2, Codigo = "02", Descricao = "Filial Sul", Pai = 1, Ativa = true });
            // Ana and Bruno are active, Caio starts on the first of this month, Davi leaves on the
            // 2nd of this month and Eva left in 2020. IdGestor points at another employee's Id,
            // with 0 for none.
            _ambiente.Tabela(Base, "Empregados",
                Empregado(1, "Ana", 1, Adm, CcAdm, 0, new DateTime(2015, 1, 5), DateTime.MinValue),
                Empregado(2, "Bruno", 1, Pro, CcPro, 1, new DateTime(2018, 1, 5), DateTime.MinValue),
                Empregado(3, "Caio", 2, Pro, CcPro, 2, _mes, DateTime.MinValue),
                Empregado(4, "Davi", 2, Pro, CcAdm, 2, new DateTime(2019, 1, 5), _mes.AddDays(1)),
                Empregado(5, "Eva", 1, Adm, CcAdm, 1, new DateTime(2016, 1, 5), new DateTime(2020, 1, 5)));
            _admin = Cliente("ADMIN", "senha1");
        }

        /// <summary>
        /// HistoricoTermino DateTime.MinValue marks an open-ended history, as the org chart test
        /// relies on.
        /// </summary>
        private static object Empregado(uint id, string nome, ushort filial, object departamento, object centroCusto, uint gestor, DateTime inicio, DateTime termino)
        {
            return new { Id = id, Nome = nome, Cargo = "Cargo " + nome, IdFilial = filial, Departamento = departamento, CentroCusto = centroCusto, IdGestor = gestor, HistoricoInicio = inicio, HistoricoTermino = termino };
        }

        private HttpClient Cliente(string apelido, string senha)
        {
            return _ambiente.Cliente(_ambiente.Login(Base, apelido, senha).Token);
        }

        /// <summary>
        /// Requires status 200 and returns the parsed body; routes are relative to v1/cards.
        /// </summary>
        private static JsonElement Json(HttpClient cliente, string rota)
        {
            HttpResponseMessage resposta = cliente.GetAsync("v1/cards/" + rota).Result;
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        [Fact]
        public void Telas_de_configuracao_seguem_permissao_e_modulo_Folha()
        {
            HttpClient jose = Cliente("JOSE", "senha2");
            // ADMIN has no lock, JOSE gets a permission lock on rescisão, and the afastamento
            // screen reports its id.
            Assert.Equal("Nenhum", Json(_admin, "folha/config/rescisao").GetProperty("accessLock").GetString());
            Assert.Equal("Permissao", Json(jose, "folha/config/rescisao").GetProperty("accessLock").GetString());
            JsonElement afastamento = Json(jose, "folha/config/afastamento");
            Assert.Equal("Nenhum", afastamento.GetProperty("accessLock").GetString());
            Assert.Equal(71183u, afastamento.GetProperty("id").GetUInt32());

            try
            {
                // With 1024 taken out of the module mask, even ADMIN gets a Personalizacao lock on
                // the férias screen.
                _ambiente.Tabela(Base, "Empresa", new { ID = 1, RazaoSocial = "Empresa Teste Ltda", Versao = "2026.12", CodigoCliente = 77, Modulos = 4095 - 1024 });
                Assert.Equal("Personalizacao", Json(_admin, "folha/config/ferias").GetProperty("accessLock").GetString());
            }
            finally
            {
                // The Empresa row is shared with the other classes in the collection, so the full
                // mask is restored even if the assertion fails.
                _ambiente.Tabela(Base, "Empresa", new { ID = 1, RazaoSocial = "Empresa Teste Ltda", Versao = "2026.12", CodigoCliente = 77, Modulos = 4095 });
            }
        }

        /// <summary>
        /// TerminoConcessao is 29 days after InicioConcessao; DateTime.MinValue as the start means
        /// no vacation is scheduled.
        /// </summary>
        private object Ferias(uint id, object departamento, DateTime limite, double saldo, DateTime inicioConcessao)
        {
            return new
            {
                Filial = new { Id = 1, Nome = "Matriz" },
                Departamento = departamento,
                CentroCusto = CcAdm,
                Funcionario = new { Id = id, Nome = "F" + id, DataLimiteConcessao = limite, Saldo = saldo, InicioConcessao = inicioConcessao, TerminoConcessao = inicioConcessao.AddDays(29) }
            };
        }

        [Fact]
        public void Ferias_vencidas_a_vencer_no_periodo_e_programadas_agrupadas_por_local()
        {
            // Limits relative to today: F1 is 3 days past, F2 and F3 are due in 20 days, and F4 in
            // 70. F5 is scheduled to start in 10 days, F6 started 5 days ago, and F7 is past due
            // with a zero balance.
            _ambiente.Tabela(Base, "Ferias",
                Ferias(1, Adm, _hoje.AddDays(-3), 30, DateTime.MinValue),
                Ferias(2, Adm, _hoje.AddDays(20), 30, DateTime.MinValue),
                Ferias(3, Pro, _hoje.AddDays(20), 10, DateTime.MinValue),
                Ferias(4, Pro, _hoje.AddDays(70), 30, DateTime.MinValue),
                Ferias(5, Adm, _hoje.AddDays(-100), 30, _hoje.AddDays(10)),
                Ferias(6, Adm, _hoje.AddDays(-100), 30, _hoje.AddDays(-5)),
                Ferias(7, Adm, _hoje.AddDays(-10), 0, DateTime.MinValue));

            JsonElement tudo = Json(_admin, "folha/ferias");
            // Overdue counts only F1: F7 has no balance left, and F5 and F6 are not counted as
            // overdue. F2–F4 are still to come, and only F5 counts as scheduled.
            Assert.Equal((1, 3, 1), (tudo.GetProperty("vencidas").GetInt32(), tudo.GetProperty("avencer").GetInt32(), tudo.GetProperty("programadas").GetInt32()));
            // Groups are ordered by date, so the earliest one is F1's limit.
            Assert.Equal(_hoje.AddDays(-3), tudo.GetProperty("agrupamentos")[0].GetProperty("data").GetDateTime());

            JsonElement proximos = Json(_admin, "folha/ferias?TipoPeriodo=Proximos30Dias&TipoLocalTrabalho=Empregados");
            // Limiting to the next 30 days drops F4, due in 70 days.
            Assert.Equal((1, 2, 1), (proximos.GetProperty("vencidas").GetInt32(), proximos.GetProperty("avencer").GetInt32(), proximos.GetProperty("programadas").GetInt32()));
            JsonElement local = proximos.GetProperty("agrupamentos").EnumerateArray().Single(a => a.GetProperty("data").GetDateTime() == _hoje.AddDays(20)).GetProperty("localTrabalho").EnumerateArray().Single();
            // F2 and F3 are in different departments but share the +20 date, and with grouping by
            // employees they end up in one local entry.
            Assert.Equal(new uint[] { 2, 3 }, local.GetProperty("funcionarios").EnumerateArray().Select(f => f.GetProperty("id").GetUInt32()).OrderBy(i => i));

            JsonElement filtrado = Json(_admin, "folha/ferias?TipoSituacao=AVencer,Programadas&ListaCodigoDepartamentos=02");
            // Department 02 with those two situations leaves F3 and F4; F5 is scheduled but
            // belongs to department 01.
            Assert.Equal((0, 2, 0), (filtrado.GetProperty("vencidas").GetInt32(), filtrado.GetProperty("avencer").GetInt32(), filtrado.GetProperty("programadas").GetInt32()));
            // The saved vacation filter is read from "ferias/filtro", with no "folha/" prefix.
            Assert.Equal("02", Json(_admin, "ferias/filtro").GetProperty("listaCodigoDepartamentos")[0].GetString());
        }

        [Fact]
        public void ESocial_conta_por_status_e_detalha_o_status_escolhido()
        {
            // Three event codes; the two 2200 events share a status but have different deadlines.
            _ambiente.Tabela(Base, "EventosESocial",
                new { Id = 1, Evento = 2200, Status = 1, PrazoDeEnvio = _hoje },
                new { Id = 2, Evento = 2200, Status = 1, PrazoDeEnvio = _hoje.AddDays(1) },
                new { Id = 3, Evento = 1200, Status = 3, PrazoDeEnvio = _hoje },
                new { Id = 4, Evento = 1200, Status = 6, PrazoDeEnvio = _hoje },
                new { Id = 5, Evento = 1210, Status = 7, PrazoDeEnvio = _hoje });

            JsonElement card = Json(_admin, "folha/eSocial");
            // Five rows give 2, 1, 1 and 0 across the four counters, so one row is counted in none
            // of them.
            Assert.Equal((2, 1, 1, 0), (card.GetProperty("pendentes").GetInt32(), card.GetProperty("aguardandoEnvio").GetInt32(),
                card.GetProperty("processadosComErro").GetInt32(), card.GetProperty("enviadoComSucesso").GetInt32()));

            JsonElement pendentes = Json(_admin, "folha/eSocial/detalhado?Status=Pendente").EnumerateArray().Single();
            // The pending detail groups both 2200 events under "S-2200", with one deadline for
            // each.
            Assert.Equal(("S-2200", 2, 2), (pendentes.GetProperty("evento").GetString(), pendentes.GetProperty("quantidade").GetInt32(), pendentes.GetProperty("prazos").GetArrayLength()));
            // With no status filter there is one entry for each of the three event codes.
            Assert.Equal(3, Json(_admin, "folha/eSocial/detalhado").GetArrayLength());
        }

        private object Pessoa(uint id, object departamento, object centroCusto, object extra)
        {
            // Turns the anonymous object into a name-to-value dictionary, so a row can add the
            // employee and location fields shared by several tables. The values added from extra
            // are JsonElement.
            var json = JsonSerializer.SerializeToElement(extra).EnumerateObject().ToDictionary(p => p.Name, p => (object)p.Value);
            json["Empregado"] = "E" + id;
            json["IdEmpregado"] = id;
            json["Departamento"] = departamento;
            json["CentroCusto"] = centroCusto;
            return json;
        }

        private JsonElement[] Grupos(JsonElement avisos, string tipo)
        {
            // Flattens the agrupamentos of every returned entry and keeps those of one notice
            // type.
            return avisos.EnumerateArray().SelectMany(d => d.GetProperty("agrupamentos").EnumerateArray()).Where(a => a.GetProperty("tipoVencimento").GetString() == tipo).ToArray();
        }

        [Fact]
        public void Avisos_do_mes_por_tipo_subtipo_local_e_permissao()
        {
            // Two leaves fall this month and one next month. CentroCusto here is a plain name, not
            // the id-bearing object.
            _ambiente.Tabela(Base, "Afastamentos",
                new { Data = _mes.AddDays(3), Empregado = "E1", IdEmpregado = 1, Departamento = Adm, CentroCusto = "Administração", TipoSituacao = 16 },
                new { Data = _mes.AddDays(4), Empregado = "E4", IdEmpregado = 4, Departamento = Pro, CentroCusto = "Administração", TipoSituacao = 9 },
                new { Data = _mes.AddMonths(1), Empregado = "E1", IdEmpregado = 1, Departamento = Adm, CentroCusto = "Administração", TipoSituacao = 16 });
            _ambiente.Tabela(Base, "ContratosTrabalho",
                Pessoa(3, Pro, CcPro, new { Tipo = 301, Data = _mes.AddDays(5) }),
                Pessoa(2, Pro, CcPro, new { Tipo = 302, Data = _mes.AddDays(6) }));
            // Davi's notice falls this month, but his termination falls next month; Eva's
            // termination is two months back.
            _ambiente.Tabela(Base, "Rescisoes",
                Pessoa(4, Pro, CcAdm, new { IdRescisao = 7, IdAvisoPrevio = 8, DataAvisoPrevio = _mes.AddDays(1), DataRescisao = _mes.AddMonths(1).AddDays(2) }),
                Pessoa(5, Adm, CcAdm, new { IdRescisao = 9, DataRescisao = _mes.AddMonths(-2) }));
            _ambiente.Tabela(Base, "ExamesASO", Pessoa(1, Adm, CcAdm, new { IdAso = 3, Tipo = 1102, Data = _mes.AddDays(2) }));
            _ambiente.Tabela(Base, "BancosHoras", new { Data = _mes.AddDays(9), CodigoClausula = 4 });
            // Both fall on the same day but with different stability types, so they form separate
            // groups.
            _ambiente.Tabela(Base, "Estabilidades", Pessoa(2, Pro, CcPro, new { Tipo = 1012, Data = _mes.AddDays(7) }), Pessoa(3, Adm, CcAdm, new { Tipo = 1003, Data = _mes.AddDays(7) }));

            JsonElement tudo = Json(_admin, "folha/avisosvencimentos");
            // Only this month's two leaves appear.
            Assert.Equal(2, Grupos(tudo, "Afastamento").Length);
            JsonElement rescisao = Grupos(tudo, "PagamentoHomologacaoRescisao").Single().GetProperty("vencimentos")[0];
            // The rescisão group comes from Davi's notice period (id 8, this month), not from a
            // termination date.
            Assert.Equal(("AvisoPrevio", 8u, _mes.AddDays(1)), (rescisao.GetProperty("tela").GetString(), rescisao.GetProperty("idPagamentoHomologacaoRescisao").GetUInt32(), rescisao.GetProperty("data").GetDateTime()));
            Assert.Single(Grupos(tudo, "BancoHoras"));
            Assert.Equal(new[] { ("CIPA", "E3"), ("Retorno de Auxílio Doença", "E2") }, Grupos(tudo, "Estabilidades")
                .Select(g => (g.GetProperty("tipoDescricao").GetString(), g.GetProperty("vencimentos").EnumerateArray().Single().GetProperty("empregado").GetString())));
            // December adds one more legal deadline than the other months.
            Assert.Equal(_mes.Month == 12 ? 6 : 5, Grupos(tudo, "Legais").Sum(g => g.GetProperty("vencimentos").GetArrayLength()));

            string mes = $"MesAno={_mes:yyyy-MM-dd}";
            // Asks for contract and leave notices, initial contracts only, cost center 2, and two
            // leave situations.
            JsonElement escolhidos = Json(_admin, $"folha/avisosvencimentos?{mes}&TipoAvisoVencimento=ContratoTrabalho&TipoAvisoVencimento=Afastamento&TipoContratoTrabalho=Inicial&CentrosCustos=2&TipoSituacao=LicencaMedica&TipoSituacao=AfastamentoAuxilioDoenca");
            // No Afastamento group is returned, though leave types were asked for; the leave rows
            // carry no cost-center id to match cost center 2.
            Assert.Equal(new[] { "ContratoTrabalho" }, escolhidos.EnumerateArray().SelectMany(d => d.GetProperty("agrupamentos").EnumerateArray()).Select(a => a.GetProperty("tipoVencimento").GetString()).Distinct());
            // Only Caio's initial contract (301) is in cost center 2; Bruno's row is type 302.
            Assert.Equal("E3", Grupos(escolhidos, "ContratoTrabalho").Single().GetProperty("vencimentos")[0].GetProperty("empregado").GetString());
            JsonElement filtro = Json(_admin, "folha/avisosvencimentos/filtro");
            // The previous request's choices come back from the saved filter as this id list.
            Assert.Equal(new[] { 16, 9, 301 }, filtro.GetProperty("listaCodigoTipoAvisoVencimento").EnumerateArray().Select(i => i.GetProperty("id").GetInt32()));

            JsonElement daJose = Json(Cliente("JOSE", "senha2"), "folha/avisosvencimentos");
            // JOSE may see leave and contract notices.
            Assert.All(Grupos(daJose, "Afastamento").Concat(Grupos(daJose, "ContratoTrabalho")), g => Assert.True(g.GetProperty("temPermissao").GetBoolean()));
            foreach (string tipo in new[] { "Legais", "PagamentoHomologacaoRescisao", "UltimoDiaTrabalhado", "AtestadosExamesASO", "BancoHoras", "Dependentes" })
            {
                JsonElement semPermissao = Grupos(daJose, tipo).Single();
                Assert.False(semPermissao.GetProperty("temPermissao").GetBoolean());
                // Each type JOSE cannot see still comes back as one group, with temPermissao false
                // and an empty date.
                Assert.Equal(DateTime.MinValue, semPermissao.GetProperty("data").GetDateTime());
            }
        }

        [Fact]
        public void Prazos_legais_voltam_ao_dia_util_e_o_13_so_em_dezembro()
        {
            // Picks the date of the single legal group with a given description.
            DateTime Prazo(JsonElement avisos, string descricao) => Grupos(avisos, "Legais").Single(g => g.GetProperty("tipoDescricao").GetString() == descricao).GetProperty("data").GetDateTime();

            JsonElement marco = Json(_admin, "folha/avisosvencimentos?MesAno=2026-03-01&TipoAvisoVencimento=Legais");
            // 13 and 20 March 2026 are Fridays and 2 March is a Monday; 15 March 2026 is a Sunday.
            Assert.Equal(new DateTime(2026, 3, 13), Prazo(marco, "Fechamento da Folha/S-1299"));
            Assert.Equal(new DateTime(2026, 3, 20), Prazo(marco, "FGTS Digital"));
            Assert.Equal(new DateTime(2026, 3, 2), Prazo(marco, "Atualização do Crédito do Trabalhador"));
            // March has five legal deadlines.
            Assert.Equal(5, Grupos(marco, "Legais").Length);
            JsonElement dezembro = Json(_admin, "folha/avisosvencimentos?MesAno=2026-12-01&TipoAvisoVencimento=Legais&TipoAvisoLegal=FechamentoDaFolhaS129913Salario");
            // 18 December 2026 is a Friday; this deadline is asked for on its own through
            // TipoAvisoLegal.
            Assert.Equal(new DateTime(2026, 12, 18), Prazo(dezembro, "Fechamento da Folha/S-1299 13º Salário"));
        }

        private object Custo(DateTime competencia, int grupo, int tipoFolha, object departamento, object centroCusto, decimal valor)
        {
            // TipoGrupo is a bit flag from the group number: group 1 gives 1 and group 2 gives 2.
            return new { Competencia = competencia, Id = grupo, Nome = "G" + grupo, TipoGrupo = 1 << (grupo - 1), TipoFolha = tipoFolha, Filial = new { Id = 1, Nome = "Matriz" }, Departamento = departamento, CentroCusto = centroCusto, Valor = valor };
        }

        [Fact]
        public void Custo_da_folha_por_periodo_grupo_e_local_e_grupos_do_filtro_gravado()
        {
            // Rows this month for two groups and both departments, one with TipoFolha 4, and two
            // older group 1 rows from 3 and 8 months ago.
            _ambiente.Tabela(Base, "CustoFolha",
                Custo(_mes, 1, 1, Adm, CcAdm, 100m), Custo(_mes, 1, 1, Pro, CcPro, 50m), Custo(_mes, 2, 1, Adm, CcAdm, 30m),
                Custo(_mes, 1, 4, Adm, CcAdm, 90m), Custo(_mes.AddMonths(-3), 1, 1, Adm, CcAdm, 80m), Custo(_mes.AddMonths(-8), 1, 1, Adm, CcAdm, 70m));

            JsonElement porDepartamento = Json(_admin, "folha/custofolha?TipoPeriodo=Ultimos6Meses&TipoLocalTrabalho=Departamento");
            JsonElement administrativo = porDepartamento.EnumerateArray().Single(l => l.GetProperty("nomeLocalTrabalho").GetString() == "Administrativo").GetProperty("dados");
            // Within the last six months, the 8-month-old row drops out. The TipoFolha 4 row shows
            // as its own "13/yy" column after the monthly ones.
            Assert.Equal(new[] { _mes.AddMonths(-3).ToString("MM/yy"), _mes.ToString("MM/yy"), "13/" + _mes.ToString("yy") }, administrativo.EnumerateArray().Select(d => d.GetProperty("data").GetString()));
            // Values are keyed by group name, one property per group in each column.
            Assert.Equal((100m, 30m), (administrativo[1].GetProperty("G1").GetDecimal(), administrativo[1].GetProperty("G2").GetDecimal()));
            // Administrativo has four columns and Produção one; the total of 5 means the default
            // period also takes in the row from eight months back.
            Assert.Equal(5, Json(_admin, "folha/custofolha?TipoLocalTrabalho=Departamento").EnumerateArray().Sum(l => l.GetProperty("dados").GetArrayLength()));

            JsonElement filial = Json(_admin, "folha/custofolha?TipoPeriodo=Personalizado&DataInicial=" + _mes.ToString("yyyy-MM-dd") + "&Grupos=Grupo1&CentrosCustos=1").EnumerateArray().Single();
            // Cost center 1 and group 1 from this month leave only the 100 row, summed into a
            // single local entry.
            Assert.Equal(100m, filial.GetProperty("dados")[0].GetProperty("G1").GetDecimal());
            Assert.Equal("Grupo1", Json(_admin, "folha/custofolha/filtro").GetProperty("grupos").GetString());

            // This request's grupos value becomes the saved filter that the grupos endpoint reads.
            Json(_admin, "folha/custofolha?TipoPeriodo=Ultimos6Meses&Grupos=Grupo1");
            JsonElement grupos = Json(_admin, "folha/custofolha/grupos");
            // Group 1 totals per column across both departments: 80 three months back, 100 + 50 =
            // 150 this month, and 90 in the 13th column.
            Assert.Equal(new[] { 80m, 150m, 90m }, grupos.EnumerateArray().Select(g => g.GetProperty("valor").GetDecimal()));
        }

        [Fact]
        public void Consulta_considerar_vencimentos_filtra_pagina_e_acha_pelo_nome()
        {
            _ambiente.Tabela(Base, "ConsiderarVencimentos",
                new { ID = 301, Nome = "Contrato - Inicial", Tipo = "ContratoTrabalho" }, new { ID = 302, Nome = "Contrato - Prorrogação", Tipo = "ContratoTrabalho" },
                new { ID = 1003, Nome = "CIPA", Tipo = "Estabilidades" });

            JsonElement pagina = Json(_admin, "considerarvencimentos?Filtro=contrato&QtdItens=1&NumPagina=2&IncluirCabecalho=true");
            // "contrato" matches two entries; page 2 of size 1 holds 302.
            Assert.Equal(302, pagina.GetProperty("conteudo").EnumerateArray().Single().GetProperty("id").GetInt32());
            Assert.Equal((2, true), (pagina.GetProperty("paginacao").GetProperty("totalPaginas").GetInt32(), pagina.GetProperty("cabecalho").GetArrayLength() > 0));
            // The name lookup ignores case.
            Assert.Equal("Estabilidades", Json(_admin, "considerarvencimentos/existe?nome=cipa").GetProperty("tipo").GetString());
            // With no name, the lookup returns id 0.
            Assert.Equal(0, Json(_admin, "considerarvencimentos/existe").GetProperty("id").GetInt32());
        }

        [Fact]
        public void Organograma_na_data_pela_visao_do_usuario_com_gestor()
        {
            // Gives JOSE an org chart permission type, which makes his view go by cost center;
            // ADMIN keeps the department view.
            _ambiente.Tabela(Base, "PermissoesOrganograma", new { Usuario = 2, TipoPermissao = 1 });
            HttpClient jose = Cliente("JOSE", "senha2");
            Assert.Equal("CentroCusto", Json(jose, "folha/organograma/tipoPermissao").GetString());
            Assert.Equal("Departamento", Json(_admin, "folha/organograma/tipoPermissao").GetString());

            JsonElement producao = Json(_admin, "folha/organograma?Departamentos=2&ExibirCargo=false&Historico=" + _mes.AddDays(-1).ToString("yyyy-MM-dd"));
            // The day before this month, department 2 has Bruno and Davi; Caio starts only on the
            // 1st.
            Assert.Equal(2, producao.GetProperty("listaOrganograma").GetArrayLength());
            JsonElement davi = producao.GetProperty("listaOrganograma").EnumerateArray().Single(e => e.GetProperty("nome").GetString() == "Davi");
            // Davi's manager is Bruno, and with ExibirCargo=false the cargo property is left out.
            Assert.Equal(("Davi", "Bruno", false), (davi.GetProperty("nome").GetString(), davi.GetProperty("nomeGestor").GetString(), davi.TryGetProperty("cargo", out _)));
            // The department list still holds both departments despite the department filter.
            Assert.Equal(new ushort[] { 1, 2 }, producao.GetProperty("departamentos").EnumerateArray().Select(d => d.GetUInt16()));

            JsonElement daJose = Json(jose, "folha/organograma?CentrosCustos=2&Departamentos=1&Historico=" + _mes.AddDays(2).ToString("yyyy-MM-dd"));
            // For JOSE the cost-center filter applies and the department filter does not. On the
            // 3rd, Davi has already left and belongs to the other cost center anyway.
            Assert.Equal(new[] { "Bruno", "Caio" }, daJose.GetProperty("listaOrganograma").EnumerateArray().Select(e => e.GetProperty("nome").GetString()));
            Assert.Equal("CentroCusto", Json(jose, "folha/organograma/filtro").GetProperty("tipoPermissao").GetString());
        }

        [Fact]
        public void Indicadores_contam_movimentos_do_periodo_por_local_conforme_permissao()
        {
            // Bruno's leave overlaps this month; Ana's ended two months ago.
            _ambiente.Tabela(Base, "AfastamentosColaboradores",
                new { Id = 1, IdFuncionario = 2, DataInicio = _mes.AddDays(-10), DataTermino = _mes.AddDays(2), MotivoAfastamento = "LicencaMedica" },
                new { Id = 2, IdFuncionario = 1, DataInicio = _mes.AddMonths(-3), DataTermino = _mes.AddMonths(-2) });
            // Capacities of 3 and 5.
            _ambiente.Tabela(Base, "QuadroVagas", new { Departamento = Adm, Vagas = 3 }, new { Departamento = Pro, Vagas = 5 });
            // Davi, who leaves this month, gets a termination with its reason.
            _ambiente.Tabela(Base, "Rescisoes", new { IdEmpregado = 4, IdRescisao = 12, TipoDescricao = "Pedido de demissão" });

            JsonElement porDepartamento = Json(_admin, "folha/indicadorColaboradores?TipoPeriodo=MesAtual&TipoLocalTrabalho=Departamento").GetProperty("indicadores").EnumerateArray().Single();
            // Only Produção has movement this month: Bruno on leave, Caio hired and Davi leaving.
            Assert.Equal(("Produção", 1, 1, 1), (porDepartamento.GetProperty("nomeLocalTrabalho").GetString(), porDepartamento.GetProperty("indicadores").GetProperty("afastados").GetInt32(),
                porDepartamento.GetProperty("indicadores").GetProperty("admitidos").GetInt32(), porDepartamento.GetProperty("indicadores").GetProperty("demitidos").GetInt32()));
            // The active count spans all departments: Ana, Bruno and Caio, plus Davi until the 2nd
            // of the month. The capacity is 3 + 5.
            int ativosHoje = _hoje <= _mes.AddDays(1) ? 4 : 3;
            Assert.Equal((ativosHoje, 8), (porDepartamento.GetProperty("gauge").GetProperty("totalEmpregadosAtivos").GetInt32(), porDepartamento.GetProperty("gauge").GetProperty("capacidadeTotal").GetInt32()));
            // With the default grouping the same data gives two entries.
            Assert.Equal(2, Json(_admin, "folha/indicadorColaboradores?TipoPeriodo=MesAtual").GetProperty("indicadores").GetArrayLength());
            Assert.Equal("MesAtual", Json(_admin, "folha/indicadorColaboradores/filtro").GetProperty("tipoPeriodo").GetString());

            JsonElement daJose = Json(Cliente("JOSE", "senha2"), "folha/indicadorColaboradores?TipoPeriodo=MesAtual&TipoLocalTrabalho=Departamento").GetProperty("indicadores")[0];
            // Without permission, JOSE's departures count is 0 and flagged as not permitted.
            Assert.Equal((0, false), (daJose.GetProperty("indicadores").GetProperty("demitidos").GetInt32(), daJose.GetProperty("permissoes").GetProperty("demitidos").GetBoolean()));

            JsonElement detalhe = Json(_admin, "folha/indicadorColaboradoresDetalhado?TipoPeriodo=MesAtual&IdFilial=2");
            // Branch 2 has Caio's hiring, shown with the branch name.
            Assert.Equal(("Caio", "Filial Sul"), (detalhe.GetProperty("admissoes")[0].GetProperty("nomeEmpregado").GetString(), detalhe.GetProperty("admissoes")[0].GetProperty("filial").GetString()));
            Assert.Equal(("Pedido de demissão", 12u), (detalhe.GetProperty("demissoes")[0].GetProperty("motivoDemissao").GetString(), detalhe.GetProperty("demissoes")[0].GetProperty("idRescisao").GetUInt32()));
            // Bruno's leave is in branch 1, so branch 2 has none.
            Assert.Equal(0, detalhe.GetProperty("afastamentos").GetArrayLength());
            // The reason is shown as a readable label.
            Assert.Equal("Licença Médica", Json(_admin, "folha/indicadorColaboradoresDetalhado?TipoPeriodo=MesAtual&IdDepartamento=2").GetProperty("afastamentos")[0].GetProperty("motivoAfastamento").GetString());

            // A period with no data at all answers 304 instead of an empty body.
            Assert.Equal(HttpStatusCode.NotModified, _admin.GetAsync("v1/cards/folha/indicadorColaboradores?TipoPeriodo=Personalizado&PeriodoInicial=2000-01-01&PeriodoFinal=2000-12-31").Result.StatusCode);
            // The detailed endpoint behaves the same when only the end date is given.
            Assert.Equal(HttpStatusCode.NotModified, _admin.GetAsync("v1/cards/folha/indicadorColaboradoresDetalhado?TipoPeriodo=Personalizado&PeriodoFinal=2000-12-31").Result.StatusCode);
        }
    }
}
