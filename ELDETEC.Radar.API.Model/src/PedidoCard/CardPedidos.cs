/*
 * Shapes the order card summary. DadosGerais bundles Pedido entries with totals, with price,
 * conversion and cycle-time figures for the current and previous periods, and with the count of
 * late orders. Each Pedido takes its Id directly from the situation's numeric value and its title
 * and badge color from a switch, so only Valor is settable afterwards.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.PedidoCard
{
    public class DadosGerais
    {
        public List<Pedido>? Pedidos { get; set; }
        public Cards.Comercial.Totais? Totais { get; set; }
        public string? PrecoMedio { get; set; }
        public string? PrecoMedioAnterior { get; set; }
        public string? Conversao { get; set; }
        public string? ConversaoAnterior { get; set; }
        public int TempoCiclo { get; set; }
        public int TempoCicloAnterior { get; set; }
        public string? Atrasados { get; set; }
    }

    public class Pedido
    {
        public Pedido(ESituacaoPedido situacao,
                      string valor,
                      string porcentagem
                     )
        {
            if (situacao != ESituacaoPedido.Todos)
            {
                Id = (int)situacao;
                Badge = new Cards.Comercial.Badge();
                Badge.Valor = valor;
                Badge.Porcentagem = porcentagem;
            }

            switch (situacao)
            {
                default:
                    break;

                case ESituacaoPedido.AAutorizar:
                    Titulo = "A Autorizar";
                    Situacao = ESituacaoPedido.AAutorizar;
                    Badge.Color = "--wk-secondary-light";
                    break;

                case ESituacaoPedido.EmAnalise:
                    Titulo = "Em Análise";
                    Situacao = ESituacaoPedido.EmAnalise;
                    Badge.Color = "--wk-support-04";
                    break;

                case ESituacaoPedido.Bloqueado:
                    Titulo = "Bloqueado";
                    Situacao = ESituacaoPedido.Bloqueado;
                    Badge.Color = "--wk-support-10";
                    break;

                case ESituacaoPedido.Pendente:
                    Titulo = "Pendente";
                    Situacao = ESituacaoPedido.Pendente;
                    Badge.Color = "--wk-primary";
                    break;

                case ESituacaoPedido.Atendido:
                    Titulo = "Atendido";
                    Situacao = ESituacaoPedido.Atendido;
                    Badge.Color = "--wk-support-06";
                    break;
            }

        }
        
        public int Id { get; }
        public string? Titulo { get; }
        public string? Valor { get; set; }
        public ESituacaoPedido Situacao { get; }
        public Cards.Comercial.Badge? Badge { get; }
    }
}
