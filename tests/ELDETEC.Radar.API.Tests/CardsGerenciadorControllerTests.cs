/*
 * Checks the contract-management cards over HTTP against four seeded contracts, A to D, whose
 * dates are day offsets from today. A is in force with two services, B started 20 days ago, C was
 * cancelled 5 days ago and D ended 300 days ago; each test traces its sums and counts from those
 * rows. Amounts are stored in cents, so 100000 is shown as 1000.00. Query parameters are kept as
 * the card filter, which later calls and the filtro routes read back, so the order of calls within
 * a test matters.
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
    public class CardsGerenciadorControllerTests
    {
        private readonly AmbienteTeste _ambiente;
        /// <summary>
        /// One cached token per user for the life of a single test instance.
        /// </summary>
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private const string Base = "EMPRESA_TESTE";

        public CardsGerenciadorControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            _ambiente.Tabela(Base, "Contas", new { ID = 1, Codigo = "CL1", Nome = "Cliente Um", TipoConta = 3 }, new { ID = 2, Codigo = "CL2", Nome = "Cliente Dois", TipoConta = 3 });
            _ambiente.Tabela(Base, "Servicos", new { ID = 1, Tipo = "S", Codigo = "01", Nome = "Serv A", Cadastro = 2 }, new { ID = 2, Tipo = "S", Codigo = "02", Nome = "Serv B", Cadastro = 2 });
            _ambiente.Tabela(Base, "Contratos",
                new { Codigo = "A", UF = "SC", NomeIndice = "IGPM", DataPeriodoInicial = D(-100), DataPeriodoFinal = D(20), DataProximoReajuste = D(10), UltimaDataIndice = D(0),
                    PonteiroCliente = 1, PonteiroUsuario = 1, RenovacaoAutomatica = true, Situacao = 1,
                    ListaContratoServico = new[] { Servico(1, 100000), Servico(2, 50000) },
                    ListaContratoParcela = new[] { Parcela(D(-40), 1), Parcela(D(-10), 0), Parcela(D(5), 0) } },
                new { Codigo = "B", UF = "PR", NomeIndice = "IPCA", DataPeriodoInicial = D(-20), DataProximoReajuste = D(5), UltimaDataIndice = D(-400),
                    DataProximoFaturamento = D(-3), ValorProximoFaturamento = 300000L, PonteiroCliente = 2, PonteiroUsuario = 2, Situacao = 1,
                    ListaContratoServico = new[] { Servico(1, 300000) }, ListaContratoAdiamento = new[] { new { Data = D(15), Valor = 10000L } } },
                new { Codigo = "C", UF = "SC", DataPeriodoInicial = D(-200), DataCancelamento = D(-5), PonteiroCliente = 1, PonteiroUsuario = 1, Situacao = 4,
                    ListaContratoServico = new[] { Servico(2, 20000) }, ListaContratoParcela = new[] { Parcela(D(-30), 0), Parcela(D(10), 0) } },
                new { Codigo = "D", UF = "PR", DataPeriodoInicial = D(-400), DataPeriodoFinal = D(-300), PonteiroCliente = 2, PonteiroUsuario = 2, Situacao = 3, NaoDeveFaturar = 1,
                    ListaContratoServico = new[] { Servico(2, 70000) }, ListaContratoParcela = new[] { Parcela(D(-7), 0) } });
        }

        /// <summary>
        /// Packs today plus the given days into one number, year times 10000 plus month times 100
        /// plus day, the numeric date form the contract rows use.
        /// </summary>
        private static uint D(int dias)
        {
            DateTime data = DateTime.Today.AddDays(dias);
            return (uint)(data.Year * 10000 + data.Month * 100 + data.Day);
        }

        /// <summary>
        /// ISO date text for the custom period parameters, which the saved filter returns in the
        /// same form.
        /// </summary>
        private static string Iso(int dias)
        {
            return DateTime.Today.AddDays(dias).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// One contract service line; valor is in cents.
        /// </summary>
        private static object Servico(uint servico, long valor)
        {
            return new { ValorTotal = valor, PonteiroServico = servico };
        }

        /// <summary>
        /// Every installment is worth 1500.00; faturado 1 marks it as already billed.
        /// </summary>
        private static object Parcela(uint data, int faturado)
        {
            return new { Valor = 150000L, DataFaturamento = data, Numero = 1, Faturado = faturado };
        }

        /// <summary>
        /// Logs in on the first call for a user; later calls reuse the cached token, so the
        /// password only matters on the first call.
        /// </summary>
        private JsonElement Get(string rota, string usuario = "ADMIN", string senha = "senha1")
        {
            if (!_tokens.ContainsKey(usuario))
                _tokens[usuario] = _ambiente.Login(Base, usuario, senha).Token;
            HttpResponseMessage resposta = _ambiente.Cliente(_tokens[usuario]).GetAsync("v1/cards/" + rota).Result;
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        /// <summary>
        /// Reads one property from each element of an array, dados by default, as text, so numbers
        /// come back in their raw JSON form.
        /// </summary>
        private static string[] Lista(JsonElement json, string campo, string propriedade = "dados")
        {
            return json.GetProperty(propriedade).EnumerateArray().Select(d => d.GetProperty(campo).ToString()).ToArray();
        }

        [Fact]
        public void Top_clientes_servicos_soma_os_servicos_dos_contratos_vigentes_por_cliente_ou_servico()
        {
            // Over 30 days A (1500.00) and C (200.00) belong to client 1 and B (3000.00) to client
            // 2; D ended 300 days ago and is left out. Rows run from highest value down, and
            // valorMax repeats the largest on each.
            JsonElement clientes = Get("topclientesservicos?Periodo=30");
            Assert.Equal(new[] { "Cliente Dois", "Cliente Um" }, Lista(clientes, "descricao"));
            Assert.Equal(new[] { "3000.00", "1700.00" }, Lista(clientes, "valor"));
            Assert.Equal(new[] { "3000.00", "3000.00" }, Lista(clientes, "valorMax"));

            // By service, Serv A takes A's 1000.00 and B's 3000.00, Serv B takes A's 500.00 and
            // C's 200.00.
            Assert.Equal(new[] { "Serv A:4000.00", "Serv B:700.00" }, Get("topclientesservicos?Periodo=30&TipoAnalise=1").GetProperty("dados").EnumerateArray()
                .Select(d => d.GetProperty("descricao").GetString() + ":" + d.GetProperty("valor").GetString()));
            // The non-numeric entry x is dropped, and the filter kept from this call holds only 1.
            Assert.Equal(new[] { "1" }, Lista(Get("topclientesservicos?Periodo=30&CodigoClientes=1,x"), "id"));
            JsonElement filtro = Get("topclientesservicos/filtro");
            Assert.Equal(("1", 30u), (filtro.GetProperty("codigoClientes").GetString(), filtro.GetProperty("periodo").GetUInt32()));
        }

        [Fact]
        public void Situacao_conta_os_contratos_vigentes_novos_ou_encerrados_no_periodo()
        {
            // A and B are active; C, cancelled 5 days ago, falls inside the 30 days while D does
            // not.
            Assert.Equal(new[] { "Ativo:2", "Cancelado:1" }, Get("situacaocontratos?Periodo=30").GetProperty("dados").EnumerateArray()
                .Select(d => d.GetProperty("descricao").GetString() + ":" + d.GetProperty("quantidade").GetUInt32()));
            // Situacoes 1 narrows the card to a single row counting one contract.
            Assert.Equal(new[] { "1" }, Lista(Get("situacaocontratos?Periodo=30&Situacoes=1"), "quantidade"));
            // Dates win over Periodo: the contract ended 300 days ago and the one cancelled 5 days ago.
            JsonElement encerrados = Get($"situacaocontratos?Periodo=30&Situacoes=2&PeriodoInicial={Iso(-365)}&PeriodoFinal={Iso(0)}");
            Assert.Equal(new[] { "3", "4" }, Lista(encerrados, "situacao"));
            // The explicit start date is kept as the filter too.
            Assert.Equal(Iso(-365), Get("situacaocontratos/filtro").GetProperty("periodoInicial").GetString());
        }

        [Fact]
        public void Novos_vs_cancelados_conta_e_soma_por_subperiodo_com_filtros_de_UF_e_usuario()
        {
            // B, the only contract started within 30 days, is new with 3000.00; C's 200.00 is the
            // cancellation. The new series has one item per event date, 20 and 5 days ago, with a
            // count only on B's date.
            JsonElement card = Get("novosvscancelados?Periodo=30&TipoAnalise=2");
            Assert.Equal(new[] { "Novos", "Cancelados" }, Lista(card, "label"));
            Assert.Equal(new[] { "3000.00", "200.00" }, Lista(card, "valorTotal"));
            JsonElement novos = card.GetProperty("dados")[0];
            Assert.Equal("1", novos.GetProperty("badge").GetProperty("quantidade").GetString());
            Assert.Equal(new[] { DateTime.Today.AddDays(-20).ToString("dd/MM/yyyy"), DateTime.Today.AddDays(-5).ToString("dd/MM/yyyy") }, Lista(novos, "periodo", "itens"));
            Assert.Equal(new[] { "1", "0" }, Lista(novos, "quantidade", "itens"));

            // UF matches regardless of case: SC keeps only C, so the new total drops to zero.
            Assert.Equal(new[] { "0.00", "200.00" }, Lista(Get("novosvscancelados?Periodo=30&UF=sc"), "valorTotal"));
            // User 2 owns B but not C.
            Assert.Equal(new[] { "3000.00", "0.00" }, Lista(Get("novosvscancelados?Periodo=30&CodigoUsuario=2"), "valorTotal"));
        }

        [Fact]
        public void Ticket_medio_da_media_dos_contratos_vigentes_e_guarda_a_meta()
        {
            // Contracts in force within 30 days are A, B and C: (1500 + 3000 + 200) / 3 = 1566.67.
            // The goal is read with a comma as decimal separator.
            JsonElement dados = Get("ticketmedio?Periodo=30&Meta=2000,5").GetProperty("dados");
            Assert.Equal(("1566.67", "2000.50"), (dados.GetProperty("valor").GetString(), dados.GetProperty("meta").GetString()));
            // 400 days also take D: (4700 + 700) / 4 = 1350.00, and the goal from the previous
            // call is kept.
            dados = Get("ticketmedio?Periodo=400").GetProperty("dados");
            Assert.Equal(("1350.00", "2000.50"), (dados.GetProperty("valor").GetString(), dados.GetProperty("meta").GetString()));
        }

        [Fact]
        public void Reajustar_renovar_lista_os_vencimentos_dos_proximos_dias_paginados()
        {
            // Within 30 days A adjusts in 10 days and B in 5, and only A renews automatically,
            // ending in 20; rows run by date, so B comes first.
            JsonElement card = Get("contratosreajustesproximosdias?Periodo=30&Reajustar=true");
            Assert.Equal((2u, 1u), (card.GetProperty("quantidadeReajustar").GetUInt32(), card.GetProperty("quantidadeRenovar").GetUInt32()));
            Assert.Equal(new[] { "B:2", "A:1" }, card.GetProperty("dados").EnumerateArray()
                .Select(d => d.GetProperty("reajustar")[0]).Select(c => c.GetProperty("codigo").GetString() + ":" + c.GetProperty("tipoIndice").GetUInt32()));

            // One item per page gives two pages, the second holding A.
            card = Get("contratosreajustesproximosdias?Periodo=30&Reajustar=true&QtdItens=1&NumPagina=2");
            Assert.Equal(new[] { "A" }, Lista(card.GetProperty("dados")[0], "codigo", "reajustar"));
            Assert.Equal((2, false), (card.GetProperty("paginacao").GetProperty("totalPaginas").GetInt32(), card.GetProperty("paginacao").GetProperty("temProxima").GetBoolean()));

            // Without Reajustar only renewals are listed, and rows carry no reajustar property at
            // all.
            JsonElement renovar = Get("contratosreajustesproximosdias?Periodo=30").GetProperty("dados")[0];
            Assert.Equal((DateTime.Today.AddDays(20).ToString("dd/MM/yyyy"), "Cliente Um"), (renovar.GetProperty("data").GetString(), renovar.GetProperty("renovar")[0].GetProperty("label").GetString()));
            Assert.False(renovar.TryGetProperty("reajustar", out _));
            // The nearest adjustment is 5 days away, outside a 4-day period.
            Assert.Equal(0u, Get("contratosreajustesproximosdias?Periodo=4&Reajustar=true").GetProperty("quantidadeReajustar").GetUInt32());
        }

        [Fact]
        public void Nao_faturados_lista_o_que_venceu_sem_faturar_exceto_o_que_nao_deve_faturar_ou_foi_cancelado()
        {
            // Unbilled and past due within 60 days are C's installment 30 days ago, A's 10 days
            // ago (its 40-day one is billed) and B's next billing 3 days ago; D is marked
            // NaoDeveFaturar. Rows run by date.
            JsonElement card = Get("contratosnaofaturados?Periodo=60");
            Assert.Equal(new[] { "C", "A", "B" }, card.GetProperty("codigos").EnumerateArray().Select(c => c.GetString()));
            Assert.Equal(new[] { "CL1", "CL1", "CL2" }, card.GetProperty("dados").EnumerateArray().Select(d => d.GetProperty("itens")[0].GetProperty("codigoCliente").GetString()));

            // Page 2 at two per page holds B, while codigos still lists all three contracts.
            card = Get("contratosnaofaturados?Periodo=60&QtdItens=2&NumPagina=2");
            Assert.Equal(new[] { DateTime.Today.AddDays(-3).ToString("dd/MM/yyyy") }, Lista(card, "data"));
            Assert.Equal(3, card.GetProperty("codigos").GetArrayLength());
            // Only B's overdue billing lies within 5 days.
            Assert.Equal(new[] { "B" }, Get("contratosnaofaturados?Periodo=5").GetProperty("codigos").EnumerateArray().Select(c => c.GetString()));
        }

        [Fact]
        public void Faturamentos_futuros_projetam_o_que_os_contratos_devem_por_mes_e_por_data()
        {
            // Six months from the current one hold two billings, A's installment in 5 days
            // (1500.00) and B's postponement in 15 days (100.00); C's installment in 10 days is
            // not counted.
            JsonElement dados = Get("faturamentosfuturos").GetProperty("dados");
            List<JsonElement> meses = dados.GetProperty("faturamentos").EnumerateArray().ToList();
            Assert.Equal(6, meses.Count);
            Assert.Equal((uint)(DateTime.Today.Year * 100 + DateTime.Today.Month), meses[0].GetProperty("periodo").GetUInt32());
            Assert.Equal(2u, (uint)meses.Sum(m => m.GetProperty("quantidade").GetUInt32()));
            Assert.Equal(1600m, meses.Sum(m => decimal.Parse(m.GetProperty("valor").GetString(), System.Globalization.CultureInfo.InvariantCulture)));
            // valorMax is 1500.00 or 1600.00 depending on whether both days fall in the same
            // month.
            Assert.Contains(dados.GetProperty("valorMax").GetString(), new[] { "1500.00", "1600.00" });

            JsonElement detalhado = Get("faturamentosfuturos/detalhado");
            Assert.Equal(new[] { DateTime.Today.AddDays(5).ToString("dd/MM/yyyy"), DateTime.Today.AddDays(15).ToString("dd/MM/yyyy") }, Lista(detalhado, "data"));
            Assert.Equal(new[] { "1500.00", "100.00" }, Lista(detalhado, "valor"));
        }

        [Fact]
        public void Filtro_sem_nada_gravado_traz_o_padrao_do_card()
        {
            // PEDRO has kept no filter, so the defaults come back: 30 days with adjustments, and
            // 365 days for the average ticket.
            JsonElement filtro = Get("contratosreajustesproximosdias/filtro", "PEDRO", "senha4");
            Assert.Equal((30u, true), (filtro.GetProperty("periodo").GetUInt32(), filtro.GetProperty("reajustar").GetBoolean()));
            Assert.Equal(365u, Get("ticketmedio/filtro", "PEDRO", "senha4").GetProperty("periodo").GetUInt32());
        }
    }
}
