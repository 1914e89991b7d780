/*
 * Serves the received-invoices cards. Both card methods convert the screen filter with ParaCLI and
 * test each detailed document of the NotasFiscais records with NoFiltro. BuscaNotasFiscais saves
 * the filter under the class name and counts the matches per document type, and BuscaFiltro reads
 * that saved text back. BuscaNotasFiscaisDetalhado lists and pages the matching documents without
 * saving anything. Compara and Dia turn the typed bounds into number and date tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using API.FT;
using API.NF.NotasFiscais;
using ELDETEC.Radar.API.Model.NF.NotasFiscais;
using Mineracao.NF.NotasFiscais;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Received invoices card: the mined fiscal documents of table NotasFiscais
    /// (Mineracao.NF.NotasFiscais records, one list per document type).
    /// </summary>
    public class DominioNotasFiscais : DominioRVIBase
    {
        public DominioNotasFiscais(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Saves the filter; how many documents of each type are in it.
        /// </summary>
        public HttpStatusCode BuscaNotasFiscais(ref FiltroNET filtroNET, ref CardNET card)
        {
            FiltroGeralCLI filtro = ParaCLI(filtroNET);
            // The key is the class name, the same one BuscaFiltro reads.
            _baseParaRotinas.GravaFiltro(nameof(DominioNotasFiscais), JsonSerializer.Serialize(filtro, UtilJSON.GetOpcoesDeSerializacao()));

            // One row per document type present in the table, in type order. A type whose
            // documents all fail the filter still appears, with "0".
            card.Dados = Le().GroupBy(d => d.TipoDocumento).OrderBy(g => g.Key).Select(g => new CardSimplificadoNET
            {
                TipoDocumento = (TypeTipoDocumento)g.Key,
                Quantidade = g.SelectMany(Detalhados).Count(d => NoFiltro(filtro, d)).ToString()
            }).ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter last used on the card, or the default (empty) one.
        /// </summary>
        public HttpStatusCode BuscaFiltro(ref FiltroNET filtroNET)
        {
            // With no saved filter, filtroNET is left as it was sent.
            string json = _baseParaRotinas.LeFiltro(nameof(DominioNotasFiscais));
            if (json == null)
                return HttpStatusCode.OK;
            FiltroGeralCLI filtro = JsonSerializer.Deserialize<FiltroGeralCLI>(json, UtilJSON.GetOpcoesDeSerializacao());
            filtroNET.NumeroDocumentoInicial = filtro.NumeroDocumentoInicial;
            filtroNET.NumeroDocumentoFinal = filtro.NumeroDocumentoFinal;
            filtroNET.NomeEmitente = filtro.NomeEmitente;
            filtroNET.DataEmissaoInicial = filtro.DataEmissaoInicial;
            filtroNET.DataEmissaoFinal = filtro.DataEmissaoFinal;
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The documents of the type (all types for eNenhum) in the filter, newest first, one page.
        /// </summary>
        public HttpStatusCode BuscaNotasFiscaisDetalhado(ref FiltroDetalhadoNET filtroNET, ref CardDetalhadoNET cardDetalhado)
        {
            FiltroGeralCLI filtro = ParaCLI(filtroNET);
            TypeTipoDocumento tipo = filtroNET.TipoDocumento;
            // Documents are sorted newest first, with ties ordered by document number.
            List<DadosDetalhadoCLI> documentos = Le().Where(d => tipo == TypeTipoDocumento.eNenhum || d.TipoDocumento == (uint)tipo)
                .SelectMany(Detalhados).Where(d => NoFiltro(filtro, d))
                .OrderByDescending(d => d.DataEmissao).ThenBy(d => d.NumeroDocumento).ToList();

            // Page size and page number follow the paging rules of DominioComprasBase.
            cardDetalhado.Paginacao = DominioComprasBase.Pagina(documentos, filtroNET.NumPagina, filtroNET.QtdItens, out List<DadosDetalhadoCLI> pagina);
            // Id is the position in the whole sorted list plus 1, so numbering continues across
            // pages.
            cardDetalhado.Dados = pagina.Select(d => new CardDetalhadoDocumentoNET
            {
                Id = (uint)documentos.IndexOf(d) + 1,
                Chave = d.Chave,
                NomeEmitente = d.NomeEmitente,
                NumeroDocumento = d.NumeroDocumento,
                DataEmissao = DominioComprasBase.FormataData(BancoDados.UInt32ParaData(d.DataEmissao)),
                Valor = DominioComprasBase.FormataValor(d.Valor),
                TipoMovimento = (TypeTipoMovimento)d.TipoMovimento
            }).ToList();
            return HttpStatusCode.OK;
        }

        private static FiltroGeralCLI ParaCLI(FiltroNET filtroNET)
        {
            return new FiltroGeralCLI
            {
                NumeroDocumentoInicial = filtroNET.NumeroDocumentoInicial,
                NumeroDocumentoFinal = filtroNET.NumeroDocumentoFinal,
                NomeEmitente = filtroNET.NomeEmitente,
                DataEmissaoInicial = filtroNET.DataEmissaoInicial,
                DataEmissaoFinal = filtroNET.DataEmissaoFinal
            };
        }

        private List<DadosSimplificadoCLI> Le()
        {
            return BancoDados.Le<DadosSimplificadoCLI>(_baseParaRotinas.GetEmpresa(), "NotasFiscais");
        }

        private static List<DadosDetalhadoCLI> Detalhados(DadosSimplificadoCLI dados)
        {
            return dados.ListaDetalhados ?? new List<DadosDetalhadoCLI>();
        }

        /// <summary>
        /// Number within the range (as numbers when both are, else as text), issuer's name holding the
        /// text typed, issue date within the dates (dd/MM/yyyy or yyyy-MM-dd); a blank bound is open.
        /// </summary>
        private static bool NoFiltro(FiltroGeralCLI filtro, DadosDetalhadoCLI documento)
        {
            // With no bound set, every document passes without further tests.
            if (!filtro.TemDados())
                return true;
            // The number and date bounds are both inclusive.
            return Compara(documento.NumeroDocumento, filtro.NumeroDocumentoInicial) >= 0 && Compara(documento.NumeroDocumento, filtro.NumeroDocumentoFinal) <= 0
                && (string.IsNullOrWhiteSpace(filtro.NomeEmitente) || (documento.NomeEmitente ?? "").Contains(filtro.NomeEmitente.Trim(), StringComparison.OrdinalIgnoreCase))
                && (Dia(filtro.DataEmissaoInicial) ?? 0) <= documento.DataEmissao && documento.DataEmissao <= (Dia(filtro.DataEmissaoFinal) ?? uint.MaxValue);
        }

        private static int Compara(string numero, string limite)
        {
            // A blank bound returns 0, which passes both the >= and the <= test.
            if (string.IsNullOrWhiteSpace(limite))
                return 0;
            // Example: "00123" against the limit "99" compares 123 with 99. "A10" against "99"
            // falls back to ordinal text order.
            if (long.TryParse(numero, out long n) && long.TryParse(limite.Trim(), out long l))
                return n.CompareTo(l);
            return string.CompareOrdinal(numero ?? "", limite.Trim());
        }

        private static uint? Dia(string data)
        {
            // Parsed with pt-BR rules; unreadable text gives null, which NoFiltro treats as an
            // open bound.
            return DateTime.TryParse(data, CultureInfo.GetCultureInfo("pt-BR"), DateTimeStyles.None, out DateTime dia) ? BancoDados.DataParaUInt32(dia) : null;
        }
    }
}
