/*
 * Groups four Indicador fields under one CardBaseCLI card, with no logic of its own.
 */
namespace WKLMineracaoDados.Indicadores
{
    public class Card : CardBaseCLI
    {
        public Indicador MediaPrazoRecebimentos;
        public Indicador MediaPrazoPagamentos;
        public Indicador MediaAtrasoRecebimentos;
        public Indicador Inadimplencia;
    }
}
