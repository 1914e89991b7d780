/*
 * Builds the GED storage card. The available space comes from the first ArmazenamentoGED row,
 * given in GB. The used space is the sum of the file sizes of the company's documents, grouped per
 * document type. Each type gets its share of the used space and of the total, and opens the
 * revision-control screen when TiposComControleRevisao holds it, else the digital document screen.
 * Percentages go through Porcentagem and sizes through FormataTamanho.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Model.GD.Armazenamento;
using WKBancoDados;
using WKLMineracaoDados.DocumentosDigitais;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The space the company's documents take of the storage made available to it (table
    /// ArmazenamentoGED: fArmazenamentoDisponivelGB), in total and per document type.
    /// </summary>
    public class DominioArmazenamento : DominioGEDBase
    {
        /// <summary>
        /// From this share of the storage used on, the card warns.
        /// </summary>
        private const float PorcentagemAviso = 90;

        public DominioArmazenamento(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public HttpStatusCode BuscaArmazenamento(ref CardSimplificadoNET card)
        {
            // With no row, a new DadosCLI is used instead of failing, and Porcentagem returns 0
            // for a total of 0 or less.
            DadosCLI armazenamento = BancoDados.Le<DadosCLI>(_baseParaRotinas.GetEmpresa(), "ArmazenamentoGED").FirstOrDefault() ?? new DadosCLI();
            // Converts GB to bytes, e.g. 2 GB gives 2147483648.
            double total = armazenamento.fArmazenamentoDisponivelGB * 1024d * 1024 * 1024;
            // Each type's name is taken from the first document of its group, and types are listed
            // largest first.
            var tipos = LeDocumentos().GroupBy(d => d.PosicaoTipoDoc)
                .Select(g => (Tipo: g.Key, Nome: g.First().DescricaoTipoDoc, Tamanho: g.Aggregate(0UL, (soma, d) => soma + d.TamanhoArquivo)))
                .OrderByDescending(t => t.Tamanho).ToList();
            ulong utilizado = tipos.Aggregate(0UL, (soma, t) => soma + t.Tamanho);
            var revisao = TiposComControleRevisao();

            float porcentagem = Porcentagem(utilizado, total);
            card.TipoCard = IdCardGED;
            card.dados = new CardConteudoSimplificadoNET
            {
                status = porcentagem >= PorcentagemAviso ? "Espaço de armazenamento quase esgotado" : "Espaço de armazenamento disponível",
                statusWarning = porcentagem >= PorcentagemAviso,
                espacoTotal = FormataTamanho(total),
                espacoTotalDisponivel = FormataTamanho(Math.Max(total - utilizado, 0)),
                espacoTotalUtilizado = FormataTamanho(utilizado),
                espacoTotalUtilizadoPorcentagem = porcentagem,
                itens = tipos.Select(t => new CardConteudoTipoDocSimplificadoNET
                {
                    id = t.Tipo,
                    label = t.Nome,
                    espacoUtilizado = FormataTamanho(t.Tamanho),
                    espacoUtilizadoPorcentagem = Porcentagem(t.Tamanho, utilizado),
                    espacoTotalPorcentagem = Porcentagem(t.Tamanho, total),
                    tipoDocumento = new() { t.Tipo },
                    tipoAberturaTela = revisao.Contains(t.Tipo) ? TipoAberturaTela.eControleRevisao : TipoAberturaTela.eDocDigital
                }).ToList()
            };
            return HttpStatusCode.OK;
        }

        private static float Porcentagem(double parte, double todo)
        {
            // Rounded to two decimals, e.g. 1.5 GB of 2 GB gives 75; a total of 0 or less gives 0
            // instead of dividing by zero.
            return todo <= 0 ? 0 : (float)Math.Round(parte * 100 / todo, 2);
        }

        /// <summary>
        /// In the largest unit (B up to TB) that keeps the number at 1 or more, e.g. "1,5 GB".
        /// </summary>
        private static string FormataTamanho(double bytes)
        {
            string[] unidades = { "B", "KB", "MB", "GB", "TB" };
            int unidade = 0;
            // Division stops at TB, so 1610612736 bytes becomes 1.5 and "GB", while 2048 TB stays
            // "2048 TB".
            for (; bytes >= 1024 && unidade < unidades.Length - 1; unidade++)
                bytes /= 1024;
            // The format has no group separator, so the replace only turns the decimal point into
            // a comma, giving "1,5 GB".
            return bytes.ToString("0.##", CultureInfo.InvariantCulture).Replace('.', ',') + " " + unidades[unidade];
        }
    }
}
