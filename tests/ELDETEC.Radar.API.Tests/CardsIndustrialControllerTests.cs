/*
 * Drives the production-progress, production-order and maintenance card endpoints over HTTP
 * against tables seeded in the constructor, and checks the figures the cards compute. The
 * constructor rebuilds every table the cards read, including the saved-filter table, then logs in
 * once. Each test sends GETs through Get, which asserts status 200 and returns the JSON body.
 * Several tests rely on call order: a card query stores its filter, and the later filtro, resumo
 * and ordensproducao calls read it back. Quantities are seeded as hundredths, so 10000 is shown as
 * "100,00".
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
    /// <summary>
    /// CardsProducaoController and CardsManutencaoController.
    /// </summary>
    [Collection("Radar")]
    public class CardsIndustrialControllerTests
    {
        private readonly AmbienteTeste _ambiente;
        private readonly string _token;
        private const string Base = "EMPRESA_TESTE";
        private static readonly DateTime Hoje = DateTime.Today;
        /// <summary>
        /// DayOfWeek counts from Sunday = 0, so this is the Sunday that opens the current week, the
        /// default window of the progress card; Mes is the first day of the month, the key of the
        /// maintenance rows.
        /// </summary>
        private static readonly DateTime Domingo = Hoje.AddDays(-(int)Hoje.DayOfWeek);
        private static readonly DateTime Mes = new DateTime(Hoje.Year, Hoje.Month, 1);

        public CardsIndustrialControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // Created with no rows so that the filtro assertions read back only what this test's
            // own queries stored.
            _ambiente.Tabela(Base, "FiltrosGravados");
            _ambiente.Tabela(Base, "Processos", Linha(1, "CORTAR"), Linha(2, "COSTURAR"), Linha(3, "EMBALAR"));
            _ambiente.Tabela(Base, "SecoesProducao", Linha(1, "COR"), Linha(2, "COS"));
            _ambiente.Tabela(Base, "Tecnicos", new { ID = 1, Tipo = "I", Codigo = "T1", Nome = "Carlos", Ativo = "S" }, new { ID = 2, Tipo = "E", Codigo = "T2", Nome = "Terceiro", Ativo = "N" });
            _ambiente.Tabela(Base, "Disciplinas", new { ID = 1, Codigo = "MEC", Nome = "Mecanica" }, new { ID = 2, Codigo = "ELE", Nome = "Eletrica" });
            _ambiente.Tabela(Base, "Produtos", new { ID = 1, Codigo = "10", Nome = "Vestuario", Classificacao = "10", Cadastro = 1 },
                new { ID = 2, Codigo = "10.001", Nome = "Camiseta", Classificacao = "10.001", Cadastro = 2 },
                new { ID = 3, Codigo = "10.002", Nome = "Bone", Classificacao = "10.002", Cadastro = 2 },
                new { ID = 4, Codigo = "20.001", Nome = "Parafuso", Classificacao = "20.001", Cadastro = 2 });
            _ambiente.Tabela(Base, "ItensGrade", new { ID = 1, Codigo = "AZ", Descricao = "Azul", Grade = 1 });
            _ambiente.Tabela(Base, "Contas", new { ID = 10, Codigo = "CL10", Nome = "Cliente Dez" }, new { ID = 11, Codigo = "CL11", Nome = "Cliente Onze" });
            _ambiente.Tabela(Base, "OperacoesProducao", new { ID = 1, Codigo = "FALTA", Descricao = "Falta de material" }, new { ID = 2, Codigo = "QUEBRA", Descricao = "Quebra" });
            _ambiente.Tabela(Base, "UnidadesMedida", new { ID = 1, Codigo = "UN" }, new { ID = 2, Codigo = "PC" });
            // Order 1 has a COR stage this week (100 programmed, 80 processed, losses 5 + 0 from
            // its pointings) and a COS stage forecast ten days out but already started. Order 2
            // adds 50 to COR tomorrow. Order 3 is printed and has no forecast or start, so only
            // the OrdensImpressasSemPrevisaoInicio option brings in its 40. The COS stage has
            // standard time 0, the others 36.
            _ambiente.Tabela(Base, "ProgressoProducao", new
            {
                ListaOrdemProducao = new[]
                {
                    Ordem(1, 2, 10, 500, 1, 4, "Lote A", Etapa(1, 1, DH(Domingo), 0, 10000, 8000, 36, Apontamento(500, 1), Apontamento(0, 2)),
                        Etapa(2, 2, DH(Domingo.AddDays(10)), DH(Domingo), 10000, 2000, 0)),
                    Ordem(2, 3, 11, 0, 0, 2, "Lote B", Etapa(1, 1, DH(Domingo.AddDays(1)), 0, 5000, 0, 36)),
                    Ordem(3, 3, 0, 0, 1, 1, "", Etapa(3, 1, 0, 0, 4000, 0, 36))
                },
                ListaApontamentoOperacao = new[]
                {
                    new { ChaveOP = 1, DataHora = DH(Domingo.AddHours(10)), PonteiroOperacaoProducao = 1, Acao = 2, Invalido = 0 },
                    new { ChaveOP = 1, DataHora = DH(Domingo.AddHours(11)), PonteiroOperacaoProducao = 2, Acao = 2, Invalido = 1 }
                },
                ListaRegistroQualidade = new[] { new { ChaveOP = 1, SituacaoAvaliacao = 3 }, new { ChaveOP = 1, SituacaoAvaliacao = 5 }, new { ChaveOP = 1, SituacaoAvaliacao = 3 } }
            });
            // The first two orders give 100 + 50 programmed and 40 + 0 produced, a saldo of 110.
            // The third, emitted 40 days ago, falls outside the default query and enters only
            // through its production date three days ago.
            _ambiente.Tabela(Base, "OrdensProducao", new
            {
                QntdDemandasProducao = 3,
                ListaOrdemProducao = new[]
                {
                    OP(2, Hoje.AddDays(-2), Hoje.AddDays(-1), 0, Hoje.AddDays(-1), 10000, 4000, 1, 4, 1, 4),
                    OP(4, Hoje.AddDays(-5), null, 0, Hoje.AddDays(5), 5000, 0, 1, 1, 2, 1),
                    OP(2, Hoje.AddDays(-40), Hoje.AddDays(-39), D(Hoje.AddDays(-3)), Hoje.AddDays(-30), 2000, 2000, 2, 8, 1, 4)
                }
            });
            _ambiente.Tabela(Base, "Recursos", new { ID = 1, Codigo = "R1", Descricao = "Torno" }, new { ID = 2, Codigo = "R2", Descricao = "Prensa" });
            // One row for this month, one for last month and one for twelve months back; last
            // month's row uses resource, discipline and technician 2, the other two use 1, so the
            // filters can tell them apart.
            _ambiente.Tabela(Base, "Manutencoes", Manutencao(Mes, 1, 2, 1, 1), Manutencao(Mes.AddMonths(-1), 3, 0, 2, 2), Manutencao(Mes.AddMonths(-12), 5, 5, 1, 1));
            _token = _ambiente.Login(Base, "ADMIN", "senha1").Token;
        }

        /// <summary>
        /// The description is the lower-cased code, which the secoesproducao assertion reads back
        /// as "cos".
        /// </summary>
        private static object Linha(int id, string codigo) => new { ID = id, Codigo = codigo, Descricao = codigo.ToLower() };
        /// <summary>
        /// Dates are stored as yyyyMMdd numbers and date-times as yyyyMMddHHmmss numbers; the seeds
        /// use 0 for an absent date.
        /// </summary>
        private static long D(DateTime data) => long.Parse(data.ToString("yyyyMMdd"));
        private static long DH(DateTime data) => long.Parse(data.ToString("yyyyMMddHHmmss"));
        private static object Apontamento(long perda, int usuario) => new { QuantidadePerda = perda, PonteiroUsuarioGravacao = usuario };

        /// <summary>
        /// The pointings carry QuantidadePerda, which the card sums into perdas for the stage.
        /// </summary>
        private static object Etapa(uint processo, uint secao, long previsao, long inicio, long programada, long processada, long tempo, params object[] apontamentos) =>
            new { PonteiroProcesso = processo, PonteiroSecao = secao, DataHoraPrevisaoInicio = previsao, DataHoraInicio = inicio, QuantidadeProgramada = programada,
                QuantidadeProcessada = processada, V8TempoPadraoPorUnidade = tempo, ListaApontamento = apontamentos };

        /// <summary>
        /// Product 2 gets grade item 1 (Azul), which is why the card names it "Camiseta Azul". A
        /// non-zero pedido adds an order entry whose client is 11, so order 1 shows both Cliente
        /// Dez and Cliente Onze.
        /// </summary>
        private static object Ordem(ulong chave, uint produto, uint cliente, ulong pedido, byte impressa, byte tipoItem, string infExtra, params object[] etapas) =>
            new { Chave = chave, PosicaoProduto = new { Ponteiro = produto, PonteiroItemGrade1 = produto == 2 ? 1u : 0u }, PonteiroCliente = cliente, OrdemProducaoImpressa = impressa, TipoItemAtendimento = tipoItem,
                ListaInfoExtra = new[] { infExtra }, ListaPedido = pedido == 0 ? new object[0] : new object[] { new { PonteiroPedido = pedido, PonteiroCliente = 11 } },
                ListaProcesso = etapas };

        /// <summary>
        /// Saldo is derived as programmed minus produced, and a null release date is stored as 0.
        /// </summary>
        private static object OP(uint produto, DateTime emissao, DateTime? liberacao, long producao, DateTime entrega, long programada, long produzida,
            long unidade, ushort situacao, byte tipoItem, byte atendimento) =>
            new { PosicaoProduto = new { Ponteiro = produto, PonteiroItemGrade1 = 1 }, DataEmissao = D(emissao), DataLiberacao = liberacao == null ? 0 : D(liberacao.Value),
                DataProducao = producao, DataEntrega = D(entrega), QtdProgramada = programada, QtdProduzida = produzida, Saldo = programada - produzida,
                PonteiroUnMedida = unidade, Situacao = situacao, FlagTipoItemProduto = tipoItem, FlagTipoAtendimento = atendimento };

        /// <summary>
        /// TipoRecurso and Disciplina reuse the resource and technician numbers, so filtering on
        /// discipline follows the technician value.
        /// </summary>
        private static object Manutencao(DateTime mes, long preventiva, long corretiva, uint recurso, uint tecnico) =>
            new { MesAno = mes, TotalPreventiva = preventiva, TotalCorretiva = corretiva, Recurso = recurso, TipoRecurso = recurso, Disciplina = tecnico, Tecnico = tecnico };

        /// <summary>
        /// Blocks on .Result and fails the test on any status other than 200 before parsing the
        /// body.
        /// </summary>
        private JsonElement Get(string rota)
        {
            HttpResponseMessage resposta = _ambiente.Cliente(_token).GetAsync("v1/cards/" + rota).Result;
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        /// <summary>
        /// JsonElement.ToString gives the plain text for strings and numbers and the raw JSON for
        /// arrays, hence expected values such as ["CORTAR"].
        /// </summary>
        private static string S(JsonElement e, string nome) => e.GetProperty(nome).ToString();

        /// <summary>
        /// Group code -> programmed / processed / losses of the progress card.
        /// </summary>
        private Dictionary<string, string> Grupos(string consulta) =>
            Get("producao/progressoproducao" + consulta).GetProperty("agrupamentos").EnumerateArray()
                .ToDictionary(g => S(g, "codigo"), g => S(g, "programado") + "/" + S(g, "processado") + "/" + S(g, "perdas"));

        [Fact]
        public void Progresso_agrupa_as_etapas_da_semana_e_devolve_o_filtro_e_o_resumo()
        {
            // With no options only this week's stages count, so both orders fall into the single
            // COR group.
            JsonElement grupo = Assert.Single(Get("producao/progressoproducao").GetProperty("agrupamentos").EnumerateArray());
            // 150 = 100 + 50. Processed without losses is (80 - 5) / 150 = 50,00 %, and losses are
            // 5 / 150 = 3,33 %.
            Assert.Equal(("COR", "150,00", "80,00", "5,00", "50,00", "3,33"), (S(grupo, "codigo"), S(grupo, "programado"), S(grupo, "processado"), S(grupo, "perdas"),
                S(grupo, "percentualProcessadoSemPerdas"), S(grupo, "percentualPerdas")));
            // Both sides are sorted because the product order is not what is being tested.
            Assert.Equal(new[] { "Camiseta Azul", "Bone" }.OrderBy(n => n), grupo.GetProperty("produtos").EnumerateArray().Select(p => S(p, "nome")).OrderBy(n => n));

            // Product 1 is classification 10, which covers 10.001 and 10.002. Client 10 then
            // leaves only order 1, so CORTAR shows its 100/80/5.
            Assert.Equal("100,00/80,00/5,00", Grupos("?TipoVisao=eProcessos&Clientes=10&Processos=1&Produto.PonteiroProduto=1")["CORTAR"]);
            // Reads back the filter stored by the previous query, including the product code "10".
            JsonElement filtro = Get("producao/progressoproducao/filtro");
            Assert.Equal(("eProcessos", "[\"CORTAR\"]", "[\"CL10\"]", "10"), (S(filtro, "tipoVisao"), S(filtro, "listaCodigoProcesso"), S(filtro, "listaCodigoCliente"),
                S(filtro.GetProperty("codigoProduto"), "codigo")));
            // The summary uses that same stored filter. One order gives 80 / 100 = 80,00 %
            // processed and 5 / 100 = 5,00 % losses, over Domingo through the following Saturday.
            JsonElement resumo = Get("producao/progressoproducao/resumo");
            Assert.Equal((Domingo.ToString("dd/MM/yyyy"), Domingo.AddDays(6).ToString("dd/MM/yyyy"), "1 ordens de produção: programado 100,00, processado 80,00 (80,00%), perdas 5,00 (5,00%)"),
                (S(resumo, "param_dmaInicial"), S(resumo, "param_dmaFinal"), S(resumo, "param_resumo")));
        }

        [Fact]
        public void Progresso_filtra_periodo_pedido_informacao_extra_e_conta_horas()
        {
            // The COS stage is forecast outside the week but has a start time, so this option adds
            // the COS group.
            Assert.Equal(new[] { "COR", "COS" }, Grupos("?OperacoesEmProcessamento=true").Keys);
            // 190 = 150 + order 3's 40.
            Assert.Equal("190,00/80,00/5,00", Grupos("?OrdensImpressasSemPrevisaoInicio=true")["COR"]);
            Assert.Equal("100,00/80,00/5,00", Grupos("?NumeroPedido=500")["COR"]);
            // "lote b" matches order 2's "Lote B" regardless of case, giving only its 50.
            Assert.Equal("50,00/0,00/0,00", Grupos("?InfExtra1=lote%20b")["COR"]);
            Assert.Equal("100,00/80,00/5,00", Grupos("?TipoItemAtendimento=4")["COR"]);
            // A custom start of Domingo + 9 reaches only the COS stage, which is forecast at
            // Domingo + 10.
            Assert.Equal("100,00/20,00/0,00", Grupos($"?Periodo=ePersonalizado&PeriodoInicial={Domingo.AddDays(9):dd/MM/yyyy}")["COS"]);
            // The end date is given as yyyy-MM-dd rather than dd/MM/yyyy and is still accepted; no
            // stage is forecast before Domingo, so no groups remain.
            Assert.Empty(Grupos($"?Periodo=ePersonalizado&PeriodoFinal={Domingo.AddDays(-1):yyyy-MM-dd}"));

            JsonElement horas = Get("producao/progressoproducao?ProgressoHoras=true&OperacoesEmProcessamento=true");
            // The COS stage has standard time 0, which sets this flag.
            Assert.True(horas.GetProperty("produtosSemTempoPadrao").GetBoolean());
            // COR in hours: 150 units x 36 = 5400, reported as 1,50 (5400 / 3600).
            Assert.Equal("1,50", S(horas.GetProperty("agrupamentos")[0], "programado"));
            // Without the COS stage every remaining stage has a standard time.
            Assert.False(Get("producao/progressoproducao?ProgressoHoras=true").GetProperty("produtosSemTempoPadrao").GetBoolean());
        }

        [Fact]
        public void Progresso_detalhado_lista_as_ordens_do_grupo_com_parada_operadores_e_qualidade()
        {
            // Runs the group query first; the IdAgrupamento values below refer to the groups that
            // query built.
            Get("producao/progressoproducao");
            JsonElement[] ordens = Get("producao/progressoproducao/ordensproducao?IdAgrupamento=1").GetProperty("ordensProducao").EnumerateArray().ToArray();

            Assert.Equal(new[] { "1", "2" }, ordens.Select(o => S(o, "chave")));
            // Clients come from the order and from its pedido; operators are the users who
            // recorded pointings (users 1 and 2).
            Assert.Equal(("100,00", "[\"Cliente Dez\",\"Cliente Onze\"]", "[\"500\"]", "[\"ADMIN\",\"JOSE\"]"),
                (S(ordens[0], "programado"), S(ordens[0], "clientes"), S(ordens[0], "pedidos"), S(ordens[0], "operadores")));
            // Of the two stop pointings, the later one is flagged invalid, so the reason comes
            // from FALTA.
            Assert.Equal("Falta de material", S(ordens[0].GetProperty("motivoParada"), "descricao"));
            // Evaluations are counted per situation: 3 appears twice and 5 once.
            Assert.Equal(new[] { "eQualidadeAprovado:2", "eQualidadeReprovado:1" },
                ordens[0].GetProperty("avaliacaoQualidade").EnumerateArray().Select(a => S(a, "qualidade") + ":" + S(a, "quantidade")));
            Assert.False(ordens[1].TryGetProperty("motivoParada", out _));
            // IdProduto=3 keeps only order 2, the Bone.
            Assert.Equal("2", S(Assert.Single(Get("producao/progressoproducao/ordensproducao?IdAgrupamento=1&IdProduto=3").GetProperty("ordensProducao").EnumerateArray()), "chave"));
            // Only one group was built, so id 2 returns an empty list.
            Assert.Empty(Get("producao/progressoproducao/ordensproducao?IdAgrupamento=2").GetProperty("ordensProducao").EnumerateArray());
        }

        [Fact]
        public void Ordens_de_producao_contam_situacoes_atrasos_e_saldos_no_filtro()
        {
            JsonElement dados = Get("producao/ordemproducao").GetProperty("dados");
            // Only the first default order is past its delivery date and still has a balance,
            // hence one late order. demandasProducao is the seeded count of 3.
            Assert.Equal(("1", "1", "1", "3"), (S(dados.GetProperty("grafico"), "planejadas"), S(dados.GetProperty("grafico"), "iniciadas"), S(dados, "atrasadas"), S(dados, "demandasProducao")));
            JsonElement saldos = dados.GetProperty("saldos");
            Assert.Equal(("150,00", "40,00", "110,00", "UN"), (S(saldos, "qtdProgramada"), S(saldos, "qtdProduzida"), S(saldos, "saldo"), S(saldos, "unMedida")));

            string situacoes(string consulta)
            {
                JsonElement g = Get("producao/ordemproducao" + consulta).GetProperty("dados").GetProperty("grafico");
                return $"{S(g, "planejadas")}{S(g, "iniciadas")}{S(g, "concluidas")}";
            }
            // A production date within the last 7 days selects only the third order, whose
            // situation 8 is counted as concluded.
            Assert.Equal("001", situacoes("?TipoData=eProducao&Periodo=eUltimos7Dias"));
            // Situation filter 1 keeps the planned order, and 2 keeps the started one.
            Assert.Equal("100", situacoes("?Situacao=1"));
            Assert.Equal("010", situacoes("?Situacao=2"));
            Assert.Equal("100", situacoes("?TipoItemProduto=2&TipoAtendimento=5"));
            // Classification 10 with grade item 1 keeps the first order (product 2); product 4
            // sits under 20 and drops out.
            Assert.Equal("010", situacoes("?Produto.PonteiroProduto=1&Produto.PonteiroItemGrade1=1"));
            JsonElement filtro = Get("producao/ordemproducao/filtro");
            // The stored filter holds the last product query and the default period,
            // eUltimos30Dias.
            Assert.Equal(("10", "AZ", "eUltimos30Dias"), (S(filtro.GetProperty("codigoProduto"), "codigo"), S(filtro.GetProperty("codigoProduto"), "codigoItemGrade1"), S(filtro, "periodo")));
        }

        [Fact]
        public void Manutencao_soma_preventivas_e_corretivas_por_mes_e_recurso_no_filtro()
        {
            // This month's row gives 1 preventive and 2 corrective; last month's row gives 3
            // preventive.
            JsonElement dados = Get("manutencao?Periodo=eMesAtual").GetProperty("dados");
            Assert.Equal(("1", "2"), (S(dados.GetProperty("dadosSimplificado"), "totalPreventiva"), S(dados.GetProperty("dadosSimplificado"), "totalCorretiva")));
            Assert.Equal("3", S(Get("manutencao?Periodo=eMesAnterior").GetProperty("dados").GetProperty("dadosSimplificado"), "totalPreventiva"));

            JsonElement detalhe = Get($"manutencao?Periodo=ePersonalizado&DataPersonalizadoInicial={Mes.AddMonths(-12):dd/MM/yyyy}&DataPersonalizadoFinal={Hoje:dd/MM/yyyy}&ListaRecurso=1&ListaTecnico=1")
                .GetProperty("dados").GetProperty("dadosDetalhado");
            // Twelve months back plus the current month, both inclusive, gives 13 monthly periods.
            Assert.Equal(13, detalhe.GetProperty("periodos").GetArrayLength());
            // periods[0] is the month twelve back (corrective 5), and periods[12] is the current
            // month (preventive 1).
            Assert.Equal(("5", "1"), (S(detalhe.GetProperty("periodos")[0], "totalCorretiva"), S(detalhe.GetProperty("periodos")[12], "totalPreventiva")));
            JsonElement recurso = Assert.Single(detalhe.GetProperty("recursos").EnumerateArray());
            // Only Torno, resource 1, matches, and it carries all 13 periods.
            Assert.Equal(("Torno", 13), (S(recurso, "nome"), recurso.GetProperty("periodos").GetArrayLength()));
            JsonElement filtro = Get("manutencao/filtro");
            Assert.Equal(("ePersonalizado", "[\"R1\"]", "[\"T1\"]"), (S(filtro, "periodo"), S(filtro, "listaCodigoRecurso"), S(filtro, "listaCodigoTecnico")));

            // Last month's row has discipline 2, so filtering on 1 leaves 0.
            Assert.Equal("0", S(Get("manutencao?Periodo=eMesAnterior&ListaDisciplina=1").GetProperty("dados").GetProperty("dadosSimplificado"), "totalPreventiva"));
            // A custom period sent without dates is stored as eAnoAtual, which the next filtro
            // read shows.
            Get("manutencao?Periodo=ePersonalizado");
            Assert.Equal("eAnoAtual", S(Get("manutencao/filtro"), "periodo"));
        }

        [Fact]
        public void Consultas_de_processos_secoes_tecnicos_e_disciplinas_seguem_a_regra_das_consultas()
        {
            // Page 2 of size 2 over three processes holds only EMBALAR; the header is filled
            // because IncluirCabecalho is true.
            JsonElement pagina = Get("producao/processos?QtdItens=2&NumPagina=2&IncluirCabecalho=true");
            Assert.Equal(("EMBALAR", "3", false), (S(Assert.Single(pagina.GetProperty("conteudo").EnumerateArray()), "codigo"),
                S(pagina.GetProperty("paginacao"), "totalItens"), pagina.GetProperty("cabecalho").GetArrayLength() == 0));
            Assert.Equal("cos", S(Assert.Single(Get("producao/secoesproducao?Filtro=COS").GetProperty("conteudo").EnumerateArray()), "descricao"));
            // The filter matches the name Terceiro regardless of case, and the inactive technician
            // is still listed.
            Assert.Equal("T2", S(Assert.Single(Get("manutencao/tecnico?Filtro=terc").GetProperty("conteudo").EnumerateArray()), "codigo"));
            Assert.Equal(2, Get("manutencao/disciplina").GetProperty("conteudo").GetArrayLength());
            // existe matches the whole code regardless of case and returns the stored row's
            // fields.
            Assert.Equal(("2", "1", "N", "Eletrica"), (S(Get("producao/processos/existe?codigo=costurar"), "id"), S(Get("producao/secoesproducao/existe?codigo=COR"), "id"),
                S(Get("manutencao/tecnico/existe?codigo=t2"), "ativo"), S(Get("manutencao/disciplina/existe?codigo=ELE"), "nome")));
            // A prefix does not count as a match: CORT returns id 0.
            Assert.Equal("0", S(Get("producao/processos/existe?codigo=CORT"), "id"));
        }
    }
}
