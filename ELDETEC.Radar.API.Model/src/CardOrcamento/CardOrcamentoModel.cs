/*
 * Shapes the budget card summary. DadosGeral bundles a list of Item entries with the totals and
 * with indicators held as strings. Each Item is built from a situation, a count and a percentage.
 * Its constructor derives a fixed Id, title and badge color from the situation, so only Valor can
 * change afterwards.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.CardOrcamento
{
    public class DadosGeral
    {
        public List<Item>? Itens { get; set; }
        public Cards.Comercial.Totais? Totais { get; set; }
        public string? Expirados { get; set; }                                  
        public string? PrecoMedio { get; set; }
        public string? PrecoMedioAnterior { get; set; }
        public string? Conversao { get; set; }
        public string? ConversaoAnterior { get; set; }
    }
    
    public class Item
    {
        /// <summary>
        /// The badge is always created with the given count and percentage, and the switch then
        /// fills Id, Titulo and Badge.Color. For example, Reprovado yields Id 3, the title
        /// "Reprovado" and the color "--wk-support-10".
        /// </summary>
        public Item(ESituacaoOrcamento situacao,
                    string quantidade,
                    string porcentagem
                   )
        {
            this.Situacao = situacao;
                
            this.Badge = new Cards.Comercial.Badge();
            this.Badge.Valor = quantidade;
            this.Badge.Porcentagem = porcentagem;

            switch (situacao)
            {
                // A situation outside the four listed cases leaves Id at 0 and leaves Titulo and
                // Badge.Color null.
                default:
                    break;

                case ESituacaoOrcamento.Pendente:
                    Id = 1;
                    this.Titulo = "Pendente";
                    this.Badge.Color = "--wk-primary";
                    break;
                
                case ESituacaoOrcamento.Descartado:
                    Id = 2;
                    this.Titulo = "Descartado";
                    this.Badge.Color = "--wk-secondary-light";
                    break;

                case ESituacaoOrcamento.Reprovado:
                    Id = 3;
                    this.Titulo = "Reprovado";
                    this.Badge.Color = "--wk-support-10";
                    break;
                
                case ESituacaoOrcamento.Aprovado:
                    Id = 4;
                    this.Titulo = "Aprovado";
                    this.Badge.Color = "--wk-support-06";
                    break;
            }

        }

        public int Id { get; }
        public string? Titulo { get; }
        public string? Valor { get; set; }
        public ESituacaoOrcamento Situacao { get; }
        public Cards.Comercial.Badge? Badge { get; }
    }
}
