/*
 * Builds the freight-quote card from the invoices. BuscaCotacaoFrete copies the request into a
 * FiltroCLI, saves it as JSON for the user, resolves the period and filters the invoices. It then
 * either audits CT-e freight against the quote per carrier, or totals quoted freight per
 * destination UF or per carrier, and finally sorts, pages and formats the items. BuscaFiltro reads
 * the saved FiltroCLI back with the same serializer options and adds the codes of the chosen
 * accounts and sellers. The saved filter is the only state the two calls share.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados;

using API.FT.CotacaoFrete;
using ELDETEC.Radar.API.Model.FT.CotacaoFrete;
using Mineracao.FT.NotaFiscal;



namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The freight quotes of the invoices (table NotasFiscaisFaturamento): the quoted freight per
    /// destination UF (table Municipios) or per carrier, or the audit of the CT-e freight against the
    /// quoted one per carrier. Each read saves its filter, which BuscaFiltro answers.
    /// </summary>
    public class DominioCotacaoFrete : DominioComercialBase
    {
        /// <summary>
        /// IncludeFields makes System.Text.Json write and read public fields as well as properties.
        /// Saving and BuscaFiltro use the same options, so both see the same members.
        /// </summary>
        private static readonly JsonSerializerOptions OpcoesFiltro = new JsonSerializerOptions { IncludeFields = true };

        public DominioCotacaoFrete(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }

        /// <summary>
        /// Per UF or carrier how many invoices and the quoted freight, with the share of the total
        /// (TipoTotalizacao) and ordered by it; Auditoria: per carrier the invoices with a CT-e, the CT-e
        /// freight less the quoted one (Valor) and that deviation as a percentage of the quoted freight.
        /// The period is PeriodoInicial..PeriodoFinal when given, else the Periodo (ETipoPeriodo, Anual
        /// when unset) holding today.
        /// </summary>
        public HttpStatusCode BuscaCotacaoFrete(ref FiltroNET filtro, ref CardNET dados)
        {
            // Paging is clamped before saving. A NumPagina of 0 or less becomes 1, and a negative
            // QtdItens becomes 0.
            FiltroCLI filtroCLI = new FiltroCLI
            {
                Periodo = filtro.Periodo,
                TipoAnalise = filtro.TipoAnalise,
                TipoTotalizacao = filtro.TipoTotalizacao,
                TipoOrdenacao = filtro.TipoOrdenacao,
                TipoOrdenacaoAuditoria = filtro.TipoOrdenacaoAuditoria,
                PeriodoInicial = filtro.PeriodoInicial,
                PeriodoFinal = filtro.PeriodoFinal,
                Clientes = filtro.Clientes,
                Transportadoras = filtro.Transportadoras,
                Representantes = filtro.Representantes,
                Vendedores = filtro.Vendedores,
                Paginacao = new WKLMineracaoDados.Paginacao.DadosFiltroPaginacao { NumPagina = (uint)Math.Max(filtro.NumPagina, 1), QtdItens = (uint)Math.Max(filtro.QtdItens, 0) }
            };
            // The filter is saved before any data is read, so BuscaFiltro returns it even if the
            // rest of this read fails.
            GravaFiltro(filtroCLI);

            (DateTime Inicio, DateTime Fim) periodo = Enum.IsDefined(typeof(ETipoPeriodo), (int)filtro.Periodo) ? Periodo((ETipoPeriodo)filtro.Periodo) : Periodo(ETipoPeriodo.Anual);
            // Each explicit date overrides only its own end. For example, with only PeriodoFinal
            // given, the start still comes from Periodo; a Periodo value outside ETipoPeriodo
            // falls back to Anual.
            periodo = (LeData(filtro.PeriodoInicial) ?? periodo.Inicio, LeData(filtro.PeriodoFinal) ?? periodo.Fim);
            // An invoice is kept only when its emission date lies in the period and all four list
            // filters accept it. Representatives and sellers are matched against the invoice's
            // lists of pointers.
            List<DadosCLI> notas = Le<DadosCLI>("NotasFiscaisFaturamento").Where(n => NoPeriodo(n.DataEmissaoNF, periodo) && Atende(filtroCLI.Clientes, n.PonteiroCliente)
                && Atende(filtroCLI.Transportadoras, n.PonteiroTransportadora) && Atende(filtroCLI.Representantes, n.ListaPonteiroRepresentante)
                && Atende(filtroCLI.Vendedores, n.ListaPonteiroVendedor)).ToList();
            // Accounts are read once and searched per group for the carrier's code, name and UF. A
            // carrier pointer with no account leaves all three null.
            List<RegistroConta> contas = Le<RegistroConta>("Contas");
            List<ItemCardCLI> itens;

            // The audit ignores TipoTotalizacao and TipoOrdenacao and sorts only by
            // TipoOrdenacaoAuditoria.
            if (filtro.TipoAnalise == ETipoAnalise.Auditoria)
            {
                // Only invoices with TemCTe nonzero enter the audit, grouped by carrier pointer.
                itens = notas.Where(n => n.TemCTe != 0).GroupBy(n => n.PonteiroTransportadora).Select(g =>
                {
                    RegistroConta transportadora = contas.FirstOrDefault(c => c.ID == g.Key);
                    // Deviations of opposite sign cancel out. For example, quotes of 100 and 150
                    // with CT-e freights of 110 and 140 give 10 + (-10) = 0.
                    decimal desvio = g.Sum(n => n.ValorFreteCTe - n.ValorFreteCotado);
                    return new ItemCardCLI { Id = g.Key, Chave = transportadora?.Codigo, Descricao = transportadora?.Nome, UF = transportadora?.UF,
                        Quantidade = (uint)g.Count(), Valor = desvio, Percentual = Percentual(desvio, g.Sum(n => n.ValorFreteCotado)) };
                }).ToList();
                // Any value not listed here, including an unset one, sorts by the largest
                // deviation first.
                itens = filtro.TipoOrdenacaoAuditoria switch
                {
                    ETipoOrdenacaoAuditoria.MenorDesvio => itens.OrderBy(i => i.Valor).ToList(),
                    ETipoOrdenacaoAuditoria.MaiorQuantidade => itens.OrderByDescending(i => i.Quantidade).ToList(),
                    ETipoOrdenacaoAuditoria.MenorQuantidade => itens.OrderBy(i => i.Quantidade).ToList(),
                    _ => itens.OrderByDescending(i => i.Valor).ToList()
                };
            }
            else
            {
                // An invoice whose destination municipality is not found is grouped under the
                // empty UF.
                List<RegistroMunicipio> municipios = Le<RegistroMunicipio>("Municipios");
                List<DadosConsultaEstadoConteudo> estados = Le<DadosConsultaEstadoConteudo>("Estados");
                bool porValor = filtro.TipoTotalizacao == ETipoTotalizacao.Valor;
                // The total is either the summed quoted freight or the invoice count. With 3
                // invoices counted by quantity, a UF holding 2 gets Percentual(2, 3).
                decimal total = porValor ? notas.Sum(n => n.ValorFreteCotado) : notas.Count;
                // A UF's Id comes from table Estados and is 0 when the UF is not listed there.
                itens = filtro.TipoAnalise == ETipoAnalise.UF
                    ? notas.GroupBy(n => municipios.FirstOrDefault(m => m.Id == n.PonteiroMunicipioDestino)?.UF ?? "").Select(g => new ItemCardCLI
                    {
                        Id = (uint)(estados.FirstOrDefault(e => e.UF == g.Key)?.ID ?? 0), Chave = g.Key, Descricao = g.Key, UF = g.Key,
                        Quantidade = (uint)g.Count(), Valor = g.Sum(n => n.ValorFreteCotado)
                    }).ToList()
                    : notas.GroupBy(n => n.PonteiroTransportadora).Select(g =>
                    {
                        RegistroConta transportadora = contas.FirstOrDefault(c => c.ID == g.Key);
                        return new ItemCardCLI { Id = g.Key, Chave = transportadora?.Codigo, Descricao = transportadora?.Nome, UF = transportadora?.UF,
                            Quantidade = (uint)g.Count(), Valor = g.Sum(n => n.ValorFreteCotado) };
                    }).ToList();
                // Shares are computed only after grouping, so each item is measured against the
                // total of all filtered invoices.
                itens.ForEach(i => i.Percentual = Percentual(porValor ? i.Valor : i.Quantidade, total));
                // Any TipoOrdenacao other than Ascendente sorts descending; ties are broken by
                // Descricao in ascending order.
                itens = (filtro.TipoOrdenacao == ETipoOrdenacao.Ascendente ? itens.OrderBy(i => i.Percentual) : itens.OrderByDescending(i => i.Percentual))
                    .ThenBy(i => i.Descricao).ToList();
            }

            // Paging runs on the already sorted list; quantities become strings through ToString,
            // and values and percentages through Formata.
            dados.Itens = Pagina(itens, filtro.NumPagina, filtro.QtdItens, out DadosConsultaPaginacao paginacao).Select(i => new ItemCardNET
            {
                Id = i.Id, Chave = i.Chave, Descricao = i.Descricao, UF = i.UF,
                Quantidade = i.Quantidade.ToString(), Valor = Formata(i.Valor), Percentual = Formata(i.Percentual)
            }).ToList();
            dados.Paginacao = paginacao;
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter of the last read, with the codes of its clients, carriers, representatives and
        /// sellers (the default filter when none).
        /// </summary>
        public HttpStatusCode BuscaFiltro(ref FiltroRetornoNET filtro)
        {
            FiltroCLI salvo = LeFiltro<FiltroCLI>(OpcoesFiltro);
            // When nothing was saved, the caller's filter is returned untouched.
            if (salvo == null)
                return HttpStatusCode.OK;
            filtro.Periodo = salvo.Periodo;
            filtro.TipoAnalise = salvo.TipoAnalise;
            filtro.TipoTotalizacao = salvo.TipoTotalizacao;
            filtro.TipoOrdenacao = salvo.TipoOrdenacao;
            filtro.TipoOrdenacaoAuditoria = salvo.TipoOrdenacaoAuditoria;
            filtro.PeriodoInicial = DataFiltro(salvo.PeriodoInicial);
            filtro.PeriodoFinal = DataFiltro(salvo.PeriodoFinal);
            filtro.Clientes = salvo.Clientes ?? new List<uint>();
            filtro.Transportadoras = salvo.Transportadoras ?? new List<uint>();
            filtro.Representantes = salvo.Representantes ?? new List<uint>();
            filtro.Vendedores = salvo.Vendedores ?? new List<uint>();
            // Paging is restored only when the saved QtdItens is nonzero; otherwise the caller's
            // values stay. Since a negative QtdItens is saved as 0, such a filter keeps the
            // caller's paging.
            if (salvo.Paginacao != null && salvo.Paginacao.QtdItens != 0)
                (filtro.NumPagina, filtro.QtdItens) = ((int)salvo.Paginacao.NumPagina, (int)salvo.Paginacao.QtdItens);
            // The lists have already been replaced by empty ones when null, so the code lookups
            // always receive a list.
            filtro.CodigosClientes = CodigosContas(filtro.Clientes);
            filtro.CodigosTransportadoras = CodigosContas(filtro.Transportadoras);
            filtro.CodigosRepresentantes = CodigosContas(filtro.Representantes);
            filtro.CodigosVendedores = Codigos<DadosConsultaVendedoresConteudo>("Vendedores", filtro.Vendedores, v => v.ID, v => v.Codigo);
            return HttpStatusCode.OK;
        }

        
        /// <summary>
        /// Stores the freight-quote filter as JSON; null members are written out as explicit nulls,
        /// so every field appears in the saved text.
        /// </summary>
        private void GravaFiltro(FiltroCLI dadosFiltroCLI)
        {
            GravaFiltro(JsonSerializer.Serialize(dadosFiltroCLI, OpcoesFiltro));
        }
        
    }
}
