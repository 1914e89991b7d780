/*
 * Computes the sales-margin card from the mined invoices. BuscaMargemVendas stores the request as
 * FiltroCLI, works out the period, gets per-row sales and cost from Margens, sorts and pages the
 * rows and, when asked, runs Margens again a year earlier to compare. Margens reads the cadastre
 * tables once and keeps the invoice items of the period and filter that carry a margin cost. It
 * keys each item by the chosen analysis and sums per key. BuscaFiltro reads back the FiltroCLI the
 * last read saved, with the same serializer options GravaFiltro writes with.
 */
using API.FT;
using API.FT.MargemVendas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.FT.MargemVendas;
using Mineracao.FT.NotaFiscal;


namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Sales margin over the invoice items (table NotasFiscaisFaturamento): the margin of an item is its
    /// value with discount less ValorTotalCalculoMargem (its cost for the margin), as a percentage of
    /// that value; items without that cost have no margin (TemMargem) and are left out. Each read saves
    /// its filter, which BuscaFiltro answers.
    /// </summary>
    public class DominioMargemVendas : DominioComercialBase
    {
        public DominioMargemVendas(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The margin per month, product, client, representative, seller or client UF in the period
        /// (the current year, or PeriodoInicial..PeriodoFinal), ordered by margin (months in their
        /// order), a page of it, the average margin and (Comparar) the same rows a year earlier.
        /// </summary>
        public HttpStatusCode BuscaMargemVendas(ref FiltroNET filtro, ref CardNET dados)
        {
            // NumPagina is stored as at least 1 and QtdItens as at least 0.
            FiltroCLI filtroCLI = new FiltroCLI
            {
                TipoAnalise = filtro.TipoAnalise,
                TipoTotalizacao = filtro.TipoTotalizacao,
                TipoOrdenacao = filtro.TipoOrdenacao,
                TipoPeriodo = filtro.TipoPeriodo,
                PeriodoInicial = filtro.PeriodoInicial,
                PeriodoFinal = filtro.PeriodoFinal,
                Comparar = filtro.Comparar,
                Clientes = filtro.Clientes,
                Representantes = filtro.Representantes,
                Vendedores = filtro.Vendedores,
                Produtos = ParaProdutos(filtro.Produtos),
                Paginacao = new WKLMineracaoDados.Paginacao.DadosFiltroPaginacao { NumPagina = (uint)Math.Max(filtro.NumPagina, 1), QtdItens = (uint)Math.Max(filtro.QtdItens, 0) }
            };
            // Saved before computing, so BuscaFiltro returns this request even when no rows match.
            GravaFiltro(filtroCLI);

            // Outside Personalizado the period is the current calendar year. A missing or
            // unreadable bound of a Personalizado period falls back to the year's start or end, on
            // that side only.
            DateTime inicioAno = new DateTime(DateTime.Today.Year, 1, 1);
            (DateTime Inicio, DateTime Fim) periodo = filtro.TipoPeriodo == ETipoPeriodo.Personalizado
                ? (LeData(filtro.PeriodoInicial) ?? inicioAno, LeData(filtro.PeriodoFinal) ?? inicioAno.AddYears(1).AddDays(-1))
                : (inicioAno, inicioAno.AddYears(1).AddDays(-1));
            List<(ItemCardCLI Item, decimal Venda, decimal Custo)> margens = Margens(filtroCLI, periodo);
            List<ItemCardCLI> itens = margens.Select(m => m.Item).ToList();
            // The period analysis keeps the month order Margens returns; the other analyses sort
            // by margin, breaking ties by description.
            if (filtro.TipoAnalise != ETipoAnalise.Periodo)
                itens = (filtro.TipoOrdenacao == ETipoOrdenacao.Ascendente ? itens.OrderBy(i => i.Percentual) : itens.OrderByDescending(i => i.Percentual))
                    .ThenBy(i => i.Descricao).ToList();
            // Only the sorted rows are paged; the average below still uses every row.
            itens = Pagina(itens, filtro.NumPagina, filtro.QtdItens, out DadosConsultaPaginacao paginacao);

            dados.Itens = itens.Select(ItemCard).ToList();
            // The average is weighted by sales over all rows, not just the page. Example: a row
            // sold at 1000 with cost 700 and one sold at 500 with cost 450 give the margin of 350
            // over 1500, not the mean of the two row margins.
            dados.Media = Formata(Margem(margens.Sum(m => m.Venda), margens.Sum(m => m.Custo)));
            dados.Paginacao = paginacao;
            if (filtro.Comparar)
            {
                // A month compares with the same month a year earlier (Id yyyyMM).
                uint deslocamento = filtro.TipoAnalise == ETipoAnalise.Periodo ? 100u : 0u;
                // The same filter runs over the period moved back one year on both ends.
                List<ItemCardCLI> comparados = Margens(filtroCLI, (periodo.Inicio.AddYears(-1), periodo.Fim.AddYears(-1))).Select(m => m.Item).ToList();
                // Only rows of the current page are matched, and a row with no counterpart a year
                // earlier is dropped. ItensComparacao can therefore be shorter than Itens and does
                // not line up with it by index.
                dados.ItensComparacao = itens.Select(i => comparados.FirstOrDefault(c => c.Id == i.Id - deslocamento)).Where(c => c != null).Select(ItemCard).ToList();
            }
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter of the last read, with the codes of its clients, representatives, sellers and
        /// products (the default filter when none).
        /// </summary>
        public HttpStatusCode BuscaFiltro(ref FiltroRetornoNET filtro)
        {
            // With no saved filter, the caller's filter is left as it was sent.
            FiltroCLI salvo = LeFiltro<FiltroCLI>(UtilJSON.GetOpcoesDeSerializacao());
            if (salvo == null)
                return HttpStatusCode.OK;
            filtro.TipoAnalise = salvo.TipoAnalise;
            filtro.TipoTotalizacao = salvo.TipoTotalizacao;
            filtro.TipoOrdenacao = salvo.TipoOrdenacao;
            filtro.TipoPeriodo = salvo.TipoPeriodo;
            filtro.PeriodoInicial = DataFiltro(salvo.PeriodoInicial);
            filtro.PeriodoFinal = DataFiltro(salvo.PeriodoFinal);
            filtro.Comparar = salvo.Comparar;
            filtro.Clientes = salvo.Clientes ?? new List<uint>();
            filtro.Representantes = salvo.Representantes ?? new List<uint>();
            filtro.Vendedores = salvo.Vendedores ?? new List<uint>();
            filtro.Produtos = DeProdutos(salvo.Produtos);
            // Paging is restored only when a page size was stored.
            if (salvo.Paginacao != null && salvo.Paginacao.QtdItens != 0)
                (filtro.NumPagina, filtro.QtdItens) = ((int)salvo.Paginacao.NumPagina, (int)salvo.Paginacao.QtdItens);
            // Clients and representatives are accounts, so their codes come from the accounts
            // table.
            filtro.CodigosClientes = CodigosContas(filtro.Clientes);
            filtro.CodigosRepresentantes = CodigosContas(filtro.Representantes);
            filtro.CodigosVendedores = Codigos<DadosConsultaVendedoresConteudo>("Vendedores", filtro.Vendedores, v => v.ID, v => v.Codigo);
            filtro.CodigosProdutos = CodigosProdutos(salvo.Produtos);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Per row of the analysis its value with discount and cost, of the items with a cost of the
        /// invoices issued in the period that pass the filter.
        /// </summary>
        private List<(ItemCardCLI Item, decimal Venda, decimal Custo)> Margens(FiltroCLI filtro, (DateTime Inicio, DateTime Fim) periodo)
        {
            // Read once per call; every lookup below searches these lists instead of reading
            // again.
            List<RegistroConta> contas = Le<RegistroConta>("Contas");
            List<RegistroProduto> produtos = Le<RegistroProduto>("Produtos");
            List<DadosConsultaVendedoresConteudo> vendedores = Le<DadosConsultaVendedoresConteudo>("Vendedores");
            List<DadosConsultaEstadoConteudo> estados = Le<DadosConsultaEstadoConteudo>("Estados");
            List<WKLMineracaoDados.Produto> filtroProdutos = filtro.Produtos ?? new List<WKLMineracaoDados.Produto>();

            // Invoices are tested on emission date, client, representatives and sellers. Only
            // items with ValorTotalCalculoMargem above 0 are kept, and the product filter tests
            // the product together with its three grid items.
            var itens = Le<DadosCLI>("NotasFiscaisFaturamento")
                .Where(n => NoPeriodo(n.DataEmissaoNF, periodo) && Atende(filtro.Clientes, n.PonteiroCliente) && Atende(filtro.Representantes, n.ListaPonteiroRepresentante)
                    && Atende(filtro.Vendedores, n.ListaPonteiroVendedor))
                .SelectMany(n => (n.ListaItensProduto ?? new List<DadosItemProdutoCLI>()).Where(i => i.ValorTotalCalculoMargem > 0
                    && (filtroProdutos.Count == 0 || Atende(filtroProdutos, i.PonteiroProduto, i.PonteiroItemGrade1, i.PonteiroItemGrade2, i.PonteiroItemGrade3)))
                    .Select(i => (Nota: n, Item: i)));
            // For representatives and sellers, an item is repeated once per representative or
            // seller on its invoice, so its value counts for each of them. For UFCliente, the
            // client account's UF is mapped to the ID of its Estados row, and becomes 0 when
            // either lookup fails. The default key, DataEmissaoNF / 100, keeps the yyyyMM of a
            // yyyyMMdd date.
            IEnumerable<(uint Id, DadosItemProdutoCLI Item)> porLinha = filtro.TipoAnalise switch
            {
                ETipoAnalise.Produtos => itens.Select(i => (i.Item.PonteiroProduto, i.Item)),
                ETipoAnalise.Clientes => itens.Select(i => (i.Nota.PonteiroCliente, i.Item)),
                ETipoAnalise.Representantes => itens.SelectMany(i => (i.Nota.ListaPonteiroRepresentante ?? new List<uint>()).Select(r => (r, i.Item))),
                ETipoAnalise.Vendedores => itens.SelectMany(i => (i.Nota.ListaPonteiroVendedor ?? new List<uint>()).Select(v => (v, i.Item))),
                ETipoAnalise.UFCliente => itens.Select(i => ((uint)(estados.FirstOrDefault(e => e.UF == contas.FirstOrDefault(c => c.ID == i.Nota.PonteiroCliente)?.UF)?.ID ?? 0), i.Item)),
                _ => itens.Select(i => (i.Nota.DataEmissaoNF / 100, i.Item))
            };
            // Grouped and sorted by key, which puts the yyyyMM months in calendar order.
            return porLinha.GroupBy(l => l.Id).OrderBy(g => g.Key).Select(g =>
            {
                decimal venda = g.Sum(l => l.Item.ValorTotalItemComDesconto);
                decimal custo = g.Sum(l => l.Item.ValorTotalCalculoMargem);
                (string chave, string descricao) = filtro.TipoAnalise switch
                {
                    ETipoAnalise.Produtos => (produtos.FirstOrDefault(p => p.ID == g.Key)?.Codigo, produtos.FirstOrDefault(p => p.ID == g.Key)?.Nome),
                    ETipoAnalise.Vendedores => (vendedores.FirstOrDefault(v => v.ID == g.Key)?.Codigo, vendedores.FirstOrDefault(v => v.ID == g.Key)?.Nome),
                    ETipoAnalise.UFCliente => (estados.FirstOrDefault(e => e.ID == g.Key)?.UF, estados.FirstOrDefault(e => e.ID == g.Key)?.UF),
                    ETipoAnalise.Periodo => ($"{g.Key % 100:00}/{g.Key / 100}", $"{g.Key % 100:00}/{g.Key / 100}"),
                    _ => (contas.FirstOrDefault(c => c.ID == g.Key)?.Codigo, contas.FirstOrDefault(c => c.ID == g.Key)?.Nome)
                };
                // For the period analysis, key and description are both the MM/yyyy label.
                // TemMargem is always true here, because items without a cost never reach this
                // point.
                return (new ItemCardCLI { Id = g.Key, Chave = chave, Descricao = descricao, Percentual = Margem(venda, custo), TemMargem = true }, venda, custo);
            }).ToList();
        }

        /// <summary>
        /// Example: a sale of 1000 with cost 700 gives Percentual(300, 1000).
        /// </summary>
        private static decimal Margem(decimal venda, decimal custo)
        {
            return Percentual(venda - custo, venda);
        }

        private static ItemCardNET ItemCard(ItemCardCLI item)
        {
            return new ItemCardNET { Id = item.Id, Chave = item.Chave, Descricao = item.Descricao, Percentual = Formata(item.Percentual) };
        }

        /// <summary>
        /// Serializes with the project options, which BuscaFiltro also passes to LeFiltro when
        /// reading it back.
        /// </summary>
        private void GravaFiltro(FiltroCLI dadosFiltroCLI)
        {
            GravaFiltro(JsonSerializer.Serialize(dadosFiltroCLI, UtilJSON.GetOpcoesDeSerializacao()));
        }
    }
}
