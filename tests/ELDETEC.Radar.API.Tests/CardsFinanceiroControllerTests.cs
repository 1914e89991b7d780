/*
 * Checks the finance card endpoints under v1/cards: cash flow, bank balance, receivables,
 * payables, indicators, bank reconciliation, the lookup lists and the saved filters. The
 * constructor loads one fixed data set into the shared test environment and logs in as ADMIN; each
 * test then sends GET requests and compares JSON fields with amounts worked out by hand from that
 * data. Money fields come back as strings already formatted in the current culture, which is why
 * expected values pass through V. Stored amounts are integers that the API shows divided by 100.
 */
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    /// <summary>
    /// Every class in the "Radar" xUnit collection shares one AmbienteTeste, and xUnit never runs
    /// tests of the same collection in parallel. That matters here because the tests replace shared
    /// tables and change the process-wide culture.
    /// </summary>
    [Collection("Radar")]
    public class CardsFinanceiroControllerTests
    {
        private const string Base = "EMPRESA_TESTE";
        private readonly AmbienteTeste _ambiente;
        private readonly string _token;

        public CardsFinanceiroControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // No rows are given, so no saved filter carries over from other tests; the filter test
            // below expects the defaults.
            ambiente.Tabela(Base, "FiltrosGravados");
            ambiente.Tabela(Base, "Bancos", new { ID = 1, Nome = "Banco Um", Codigo = "001", Fantasia = "Um", Classificacao = "1.2", Filial = "" });
            ambiente.Tabela(Base, "ContasBancarias",
                new { ID = 11, Nome = "Conta A", Codigo = "CA", Fantasia = "A", Classificacao = "1.2.1", Filial = "" },
                new { ID = 12, Nome = "Conta B", Codigo = "CB", Fantasia = "B", Classificacao = "1.2.2", Filial = "" },
                new { ID = 31, Nome = "Caixa", Codigo = "CX", Fantasia = "Caixa", Classificacao = "1.1.1", Filial = "" });
            // Expected balances at 31/01 by availability date: account 11 has 1000 − 300 − 200 =
            // 500 and account 12 has 200 from the transfer. The 500 available only on 05/02 is
            // left out, and so is the 999.99 row marked StatusPrevisao.
            ambiente.Tabela(Base, "SaldoBanco",
                new { Valor = 100000, DataDisponibilidade = 20250101, DataEmissao = 20250101, PonteiroContaEntrada = 11 },
                new { Valor = 30000, DataDisponibilidade = 20250110, DataEmissao = 20250110, PonteiroContaSaida = 11 },
                new { Valor = 20000, DataDisponibilidade = 20250115, DataEmissao = 20250115, PonteiroContaEntrada = 12, PonteiroContaSaida = 11 },
                new { Valor = 50000, DataDisponibilidade = 20250205, DataEmissao = 20250120, PonteiroContaEntrada = 12 },
                new { Valor = 99999, DataDisponibilidade = 20250112, DataEmissao = 20250112, PonteiroContaEntrada = 11, StatusPrevisao = 1 });
            // Account 11 has two statements and only one is reconciled, which gives the 50% and
            // the pending flag asserted later.
            ambiente.Tabela(Base, "ExtratosBancarios", new { PonteiroConta = 11, Data = 20250110, Conciliado = true }, new { PonteiroConta = 11, Data = 20250115, Conciliado = false });
            // The failed run in this row is what sets erroAvisoExecucoesServicos in the
            // reconciliation test.
            ambiente.Tabela(Base, "ExecucoesServicos", new { Id = 1, NomeConta = "Conta A", MensagemStatus = "Falhou", Status = "Erro", TipoServico = "Extrato", DataHoraExecucao = "2025-01-31 06:00", ErroExecucao = true });
            // Cash-flow source for March–April 2025, read by the Fluxo route below; the amounts in
            // the assertions are these values divided by 100.
            ambiente.Tabela(Base, "FluxoCaixa", new
            {
                ListaSaldoBanco = new object[] { new { Valor = 100000, DataDisponibilidade = 20250101, PonteiroContaEntrada = 11 }, new { Valor = 30000, DataDisponibilidade = 20250110, PonteiroContaSaida = 11 }, new { Valor = 5000, DataDisponibilidade = 20250105, PonteiroContaEntrada = 12 } },
                ListaSaldoAberto = new object[] { new { PonteiroFilial = 1, ValorReceberPrevisao = 1000, ValorReceberEfetivo = 2000, ValorPagarPrevisao = 0, ValorPagarEfetivo = 500 } },
                ListaRecPag = new object[]
                {
                    new { Valor = 40000, ValorBaixado = 10000, DataVencimento = 20250305, StatusRecPag = 1, TemBaixa = 1, PonteiroContaBancaria = 11 },
                    new { Valor = 25000, ValorBaixado = 0, DataVencimento = 20250320, StatusRecPag = 2, PonteiroContaBancaria = 11 },
                    new { Valor = 8000, ValorBaixado = 0, DataVencimento = 20250410, StatusRecPag = 1, Previsao = 1, PonteiroContaBancaria = 12 },
                    new { Valor = 9000, ValorBaixado = 9000, DataVencimento = 20250315, StatusRecPag = 1, TemBaixa = 1, PonteiroContaBancaria = 11 }
                },
                ListaTesouraria = new object[] { new { Valor = 3000, Datadisponibilidade = 20250402, PonteiroContaEntrada = 12, PonteiroContaSaida = 11, PonteiroTransacao = 1 } }
            });
            // Receivables Dmc 1 and 2 fall due in January and Dmc 3 in February as a forecast; the
            // single payable is fully paid.
            ambiente.Tabela(Base, "ContasRecPag", new
            {
                ListaReceber = new object[]
                {
                    new { NomeSacadoCedente = "Cliente A", Dmc = 1, Valor = 10000, DataEmissao = 20250101, DataVencimento = 20250110, PonteiroEmpresaCFRT = 101 },
                    new { NomeSacadoCedente = "Cliente B", Dmc = 2, Valor = 20000, ValorBaixado = 20000, DataEmissao = 20250102, DataVencimento = 20250120, DataPagamentoEm = 20250125, PonteiroEmpresaCFRT = 102, Baixado = 1, PagoEmAtraso = 1 },
                    new { NomeSacadoCedente = "Cliente A", Dmc = 3, Valor = 5000, DataEmissao = 20250105, DataVencimento = 20250215, PonteiroEmpresaCFRT = 101, Previsao = 1 }
                },
                ListaPagar = new object[] { new { NomeSacadoCedente = "Fornecedor X", Dmc = 9, Valor = 7000, ValorBaixado = 7000, DataVencimento = 20250112, PonteiroEmpresaCFRT = 201, Baixado = 1 } }
            });
            // The first two receivables take 24 and 14 days from issue to payment, each paid five
            // days late. The third is still unpaid, and the last row is a payable (StatusRecPag
            // 2).
            ambiente.Tabela(Base, "Indicadores",
                new { ValorTitulo = 10000, DataEmissao = 20250101, DataVencimento = 20250120, DataVencimentoDiaUtil = 20250120, StatusRecPag = 1, ListaBaixas = new[] { new { DataBaixa = 20250125, ValorBaixado = 10000 } } },
                new { ValorTitulo = 30000, DataEmissao = 20250201, DataVencimento = 20250210, DataVencimentoDiaUtil = 20250210, StatusRecPag = 1, ListaBaixas = new[] { new { DataBaixa = 20250215, ValorBaixado = 30000 } } },
                new { ValorTitulo = 10000, DataEmissao = 20250201, DataVencimento = 20250220, DataVencimentoDiaUtil = 20250220, StatusRecPag = 1, ListaBaixas = new object[0] },
                new { ValorTitulo = 20000, DataEmissao = 20250110, DataVencimento = 20250215, DataVencimentoDiaUtil = 20250215, StatusRecPag = 2, ListaBaixas = new[] { new { DataBaixa = 20250215, ValorBaixado = 20000 } } });
            // Only 201 has TipoConta 0, and it is the only one the cedente lookup returns; 101–103
            // are the sacado accounts.
            ambiente.Tabela(Base, "Contas",
                new { ID = 101, Codigo = "C101", Nome = "Cliente A", TipoConta = 1 }, new { ID = 102, Codigo = "C102", Nome = "Cliente B", TipoConta = 1 },
                new { ID = 103, Codigo = "C103", Nome = "Outro Sacado", TipoConta = 1 }, new { ID = 201, Codigo = "F201", Nome = "Fornecedor X", TipoConta = 0 });
            // Requests that pass no token of their own run as ADMIN.
            _token = ambiente.Login(Base, "ADMIN", "senha1").Token;
        }

        /// <summary>
        /// Blocks on the async call and returns the raw response, so tests can also assert status
        /// codes other than 200.
        /// </summary>
        private HttpResponseMessage Resposta(string rota, string token = null)
        {
            return _ambiente.Cliente(token ?? _token).GetAsync("v1/cards/" + rota).Result;
        }

        /// <summary>
        /// Fails the test unless the status is 200, then parses the whole body as a JsonElement.
        /// </summary>
        private JsonElement Get(string rota, string token = null)
        {
            HttpResponseMessage resposta = Resposta(rota, token);
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        /// <summary>
        /// Formats with "N2" in the culture of the current thread, the same culture the API uses to
        /// format money strings in this in-process server.
        /// </summary>
        private static string V(decimal valor)
        {
            return valor.ToString("N2", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Reads one property from every element of a JSON array as a string, in the order
        /// returned.
        /// </summary>
        private static string[] Campo(JsonElement lista, string campo)
        {
            return lista.EnumerateArray().Select(e => e.GetProperty(campo).ToString()).ToArray();
        }

        /// <summary>
        /// Monthly periodicity (4 is "Mensal" in the list checked below) over March and April, with
        /// receivables, payables, treasury and open receivable balances all included.
        /// </summary>
        private const string Fluxo = "fluxocaixa?PeriodoInicial=2025-03-01&PeriodoFinal=2025-04-30&Periodicidade=4&ContasAReceber=true&ContasAPagar=true&Tesouraria=true&IncluirCREEmAberto=true";

        [Fact]
        public void FluxoCaixa_soma_por_mes_o_que_vence_e_carrega_o_saldo()
        {
            JsonElement meses = Get(Fluxo);

            // Opening balance for March: 1000 − 300 + 50 = 750 from ListaSaldoBanco. April opens
            // with March's closing 830.
            Assert.Equal(new[] { V(750), V(830) }, Campo(meses, "saldoInicial"));
            // March: 400 − 100 already paid = 300, plus 10 + 20 of open receivable balance = 330;
            // the fully paid 90 adds nothing. April: the 80 forecast plus the 30 transfer into
            // account 12 = 110.
            Assert.Equal(new[] { V(330), V(110) }, Campo(meses, "totalReceber"));
            // March holds the 250 payable; April holds the 30 transfer leaving account 11, so a
            // transfer counts on both sides.
            Assert.Equal(new[] { V(250), V(30) }, Campo(meses, "totalPagar"));
            // Each closing balance is opening + receivable − payable: 750 + 330 − 250 = 830, then
            // 830 + 110 − 30 = 910.
            Assert.Equal(new[] { V(830), V(910) }, Campo(meses, "saldoFinal"));
        }

        [Fact]
        public void FluxoCaixa_aplica_natureza_ocultar_contas_e_periodicidade()
        {
            // Natureza=2 removes exactly the forecast amounts: 10 of open-balance forecast in
            // March and the 80 forecast title in April.
            Assert.Equal(new[] { V(320), V(30) }, Campo(Get(Fluxo + "&Natureza=2"), "totalReceber"));
            // Hiding transfers takes the 30 out of April's payables.
            Assert.Equal(new[] { V(250), V(0) }, Campo(Get(Fluxo + "&OcultarTransf=true"), "totalPagar"));
            // With only account 12 selected, the opening balance is its single 50 entry.
            Assert.Equal(V(50), Campo(Get(Fluxo + "&ConsiderarContas=true&Contas=12"), "saldoInicial")[0]);
            // Weekly periods start on the first day of the range and step seven days.
            Assert.Equal(new[] { "01/03/2025", "08/03/2025" }, Campo(Get("fluxocaixa?PeriodoInicial=2025-03-01&PeriodoFinal=2025-03-14&Periodicidade=2"), "dataInicial"));
            // A start date after the end date is refused with 400.
            Assert.Equal(HttpStatusCode.BadRequest, Resposta("fluxocaixa?PeriodoInicial=2025-04-01&PeriodoFinal=2025-03-01").StatusCode);
            Assert.Equal(new[] { "Diária", "Semanal", "Quinzenal", "Mensal" }, Campo(Get("fluxocaixa/periodicidades"), "descricao"));
        }

        [Fact]
        public void Saldo_por_conta_ate_a_data_agrupado_no_banco()
        {
            JsonElement lista = Get("saldo?PeriodoFinal=2025-01-31&TipoData=1");

            // The cash account comes first and has no balance rows at all; the bank group follows.
            JsonElement caixa = lista[0], banco = lista[1];
            Assert.True(caixa.GetProperty("saldoInicial").GetProperty("saldoInicialNaoInformado").GetBoolean());
            Assert.True(banco.GetProperty("tipoBanco").GetBoolean());
            // The bank total is the sum of its accounts, 500 + 200.
            Assert.Equal(V(700), banco.GetProperty("saldo").GetString());
            Assert.Equal(new[] { V(500), V(200) }, Campo(banco.GetProperty("bancos"), "saldo"));
            // Account 11 has an unreconciled statement on 15/01.
            Assert.True(banco.GetProperty("bancos")[0].GetProperty("conciliado").GetProperty("conciliacaoPendente").GetBoolean());
        }

        [Fact]
        public void Saldo_por_emissao_conta_disponibilidades_posteriores_so_quando_pedido()
        {
            string rota = "saldo?PeriodoFinal=2025-01-31&TipoData=2&ConsiderarContas=true&Contas=12";
            // By issue date, account 12 gets only the 200 transfer; the 500 issued on 20/01
            // becomes available after the period end and is left out.
            Assert.Equal(V(200), Get(rota)[0].GetProperty("saldo").GetString());
            // With the flag set, later availabilities count, so account 12 shows 200 + 500 = 700.
            JsonElement lista = Get(rota + "&ConsiderarDisponibilidadesPosteriores=true");
            Assert.Equal(1, lista.GetArrayLength());
            Assert.Equal(V(700), lista[0].GetProperty("bancos")[0].GetProperty("saldo").GetString());
        }

        [Fact]
        public void ContasReceber_totaliza_ordena_e_pagina()
        {
            // January by due date, one item per page: Dmc 1 and 2 are due in January and Dmc 3 is
            // not.
            JsonElement card = Get("contasreceber?PeriodoInicial=2025-01-01&PeriodoFinal=2025-01-31&TipoData=2&Ordenacao=3&QtdItens=1&TipoTitulo=CP");

            // Dmc 1 (100) is unpaid and past due, so the overdue and open totals are both 100; Dmc
            // 2 adds its 200 to received.
            Assert.Equal(V(100), card.GetProperty("valorVencidos").GetString());
            Assert.Equal(V(100), card.GetProperty("valorEmAberto").GetString());
            Assert.Equal(V(200), card.GetProperty("valorRecebidosPagos").GetString());
            // With one item per page and two titles, the first page holds Cliente B, and a second
            // page follows.
            Assert.Equal(new[] { "Cliente B" }, Campo(card.GetProperty("dados"), "sacado"));
            Assert.Equal(2, card.GetProperty("paginacao").GetProperty("totalPaginas").GetInt32());
            Assert.True(card.GetProperty("paginacao").GetProperty("temProxima").GetBoolean());
        }

        [Fact]
        public void ContasReceber_filtra_situacao_natureza_conta_e_tipo_de_data()
        {
            string janeiro = "contasreceber?PeriodoInicial=2025-01-01&PeriodoFinal=2025-01-31";
            // Dmc 2 is the only received title, paid on 25/01 after its 20/01 due date, so it is
            // not on time.
            JsonElement recebidos = Get(janeiro + "&Situacao=4").GetProperty("dados");
            Assert.Equal(new[] { "2" }, Campo(recebidos, "origem"));
            Assert.False(recebidos[0].GetProperty("recebidoNoPrazo").GetBoolean());
            Assert.Equal(new[] { "1" }, Campo(Get(janeiro + "&Situacao=3").GetProperty("dados"), "origem"));
            // Natureza 3 returns only the forecast title, and with no period given it is still
            // found.
            Assert.Equal(new[] { "3" }, Campo(Get("contasreceber?Natureza=3").GetProperty("dados"), "origem"));
            Assert.Equal(new[] { "2" }, Campo(Get(janeiro + "&Contas=102").GetProperty("dados"), "origem"));
            // By issue date all three receivables fall in January; the default date type matches
            // only two.
            Assert.Equal(3, Get(janeiro + "&TipoData=1").GetProperty("dados").GetArrayLength());
        }

        [Fact]
        public void ContasPagar_le_os_titulos_a_pagar()
        {
            JsonElement card = Get("contaspagar?PeriodoInicial=2025-01-01&PeriodoFinal=2025-01-31");

            Assert.Equal(new[] { "Fornecedor X" }, Campo(card.GetProperty("dados"), "cedente"));
            Assert.True(card.GetProperty("dados")[0].GetProperty("pago").GetBoolean());
            // Index 3 of each situation list carries the label for that side: "Pagos" for
            // payables, "Recebidos" for receivables.
            Assert.Equal("Pagos", Campo(Get("contaspagar/situacoes"), "descricao")[3]);
            Assert.Equal("Recebidos", Campo(Get("contasreceber/situacoes"), "descricao")[3]);
        }

        [Fact]
        public void Indicadores_comparam_o_periodo_com_o_anterior()
        {
            JsonElement card = Get("indicadores?PeriodoInicial=2025-02-01&PeriodoFinal=2025-02-28&PeriodoInadimplencia=5");

            JsonElement prazo = card.GetProperty("mediaPrazoRecebimentos"), pagamentos = card.GetProperty("mediaPrazoPagamentos");
            // Receivables paid in February took 14 days against 24 in January, and the indicator
            // reports desempenho 1.
            Assert.Equal((14m, 24m, 1), (prazo.GetProperty("valor").GetDecimal(), prazo.GetProperty("valorAnterior").GetDecimal(), prazo.GetProperty("desempenho").GetInt32()));
            // February's single payable took 36 days from issue to payment; no payable was paid in
            // January, so the previous value is 0.
            Assert.Equal((36m, 0m, 1), (pagamentos.GetProperty("valor").GetDecimal(), pagamentos.GetProperty("valorAnterior").GetDecimal(), pagamentos.GetProperty("desempenho").GetInt32()));
            // Both months are paid five days late, so the comparison is even.
            Assert.Equal(0, card.GetProperty("mediaAtrasoRecebimentos").GetProperty("desempenho").GetInt32());
            // Of the 400 due in February, 100 (Dmc 3 of the indicator rows) is unpaid, which gives
            // 25%, with desempenho −1.
            Assert.Equal((25m, -1), (card.GetProperty("inadimplencia").GetProperty("valor").GetDecimal(), card.GetProperty("inadimplencia").GetProperty("desempenho").GetInt32()));
            // Without a period the card takes the last 30 days up to today.
            Assert.Equal(HttpStatusCode.OK, Resposta("indicadores").StatusCode);
        }

        [Fact]
        public void Conciliacao_por_conta_banco_e_total_e_filtro_gravado()
        {
            JsonElement dados = Get("conciliacaotesourariabanco?DataInicial=2025-01-01&DataFinal=2025-01-31").GetProperty("dados");
            // All three bank accounts count, including the cash account.
            Assert.Equal(3u, dados.GetProperty("numeroContas").GetUInt32());
            // One of the two January statements is reconciled.
            Assert.Equal(V(50), dados.GetProperty("porcentagemConciliado").GetString());
            Assert.True(dados.GetProperty("erroAvisoExecucoesServicos").GetBoolean());
            JsonElement banco = dados.GetProperty("bancos").EnumerateArray().Single(b => b.GetProperty("id").GetUInt32() == 1);
            Assert.Equal(new[] { V(50), V(0) }, Campo(banco.GetProperty("contas"), "porcentagemConciliado"));

            // Of accounts 11 and 12, only 11 has statements.
            Assert.Equal(1u, Get("conciliacaotesourariabanco?VisualizarApenasContasComExtratos=true&Contas=11&Contas=12").GetProperty("dados").GetProperty("numeroContas").GetUInt32());
            JsonElement filtro = Get("conciliacaotesourariabanco/filtro");
            // The saved reconciliation filter keeps the accounts from the previous request,
            // returned here as their codes.
            Assert.Equal(new[] { "CA", "CB" }, filtro.GetProperty("codigoContas").EnumerateArray().Select(c => c.GetString()));
            // An unparseable date is refused with 400.
            Assert.Equal(HttpStatusCode.BadRequest, Resposta("conciliacaotesourariabanco?DataInicial=ontem").StatusCode);
        }

        [Fact]
        public void Consultas_filtram_paginam_e_trazem_cabecalho()
        {
            // "cliente" matches Cliente A and Cliente B without regard to case; page 2 of size 1
            // holds the second one.
            JsonElement sacados = Get("contasreceber/contassacado?Filtro=cliente&QtdItens=1&NumPagina=2&IncluirCabecalho=true");
            Assert.Equal(new[] { "Cliente B" }, Campo(sacados.GetProperty("conteudo"), "nome"));
            Assert.Equal(2, sacados.GetProperty("paginacao").GetProperty("totalItens").GetInt32());
            Assert.Equal(8, sacados.GetProperty("cabecalho").GetArrayLength());
            // Only the TipoConta 0 account is offered as a cedente.
            Assert.Equal(new[] { "Fornecedor X" }, Campo(Get("contaspagar/contascedente").GetProperty("conteudo"), "nome"));
            // "conta" matches Conta A and Conta B, not Caixa.
            Assert.Equal(2, Get("saldo/contasbancarias?Filtro=conta").GetProperty("conteudo").GetArrayLength());
            Assert.Equal(new[] { "001" }, Campo(Get("conciliacaotesourariabanco/bancos").GetProperty("conteudo"), "codigo"));
        }

        [Fact]
        public void Filtros_sao_o_ultimo_usado_pelo_usuario_ou_o_padrao()
        {
            // Before any request, the payables filter returns its defaults.
            Assert.Equal("ePagar", Get("contaspagar/filtro").GetProperty("tipoTitulo").GetString());
            // Querying the card saves its parameters as this user's filter.
            Get("contasreceber?PeriodoInicial=2025-01-01&PeriodoFinal=2025-01-31&Situacao=3");

            JsonElement gravado = Get("contasreceber/filtro");
            Assert.Equal(("2025-01-01", 3u), (gravado.GetProperty("periodoInicial").GetString(), gravado.GetProperty("situacao").GetUInt32()));
            // The saved filter belongs to ADMIN; another user still gets the default situation 1.
            Assert.Equal(1u, Get("contasreceber/filtro", _ambiente.Login(Base, "JOSE", "senha2").Token).GetProperty("situacao").GetUInt32());
            // The receivables request above leaves the payables filter's default date type
            // unchanged.
            Assert.Equal(2u, Get("contaspagar/filtro").GetProperty("tipoData").GetUInt32());
        }

        [Fact]
        public void Periodos_voltam_do_texto_na_cultura_do_servidor()
        {
            CultureInfo cultura = CultureInfo.CurrentCulture;
            // Both the thread's culture and the default for new threads are set, so the request's
            // server side formats in de-DE as well.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // ISO dates in the query still parse under de-DE, and the default filter finds the
                // same two January titles.
                JsonElement card = Get("contasreceber?PeriodoInicial=2025-01-01&PeriodoFinal=2025-01-31");
                Assert.Equal(2, card.GetProperty("paginacao").GetProperty("totalItens").GetInt32());
                Assert.Equal("200,00", card.GetProperty("valorRecebidosPagos").GetString());
            }
            finally
            {
                // Restoring both settings in finally keeps de-DE from leaking into other tests
                // that share the process.
                CultureInfo.DefaultThreadCurrentCulture = null;
                CultureInfo.CurrentCulture = cultura;
            }
        }
    }
}
