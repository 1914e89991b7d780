using System.Collections.Generic;

namespace WKLMineracaoDados.Contrato.TopClientesServicos
{
    /// <summary>
    /// Result list for the top clients and services ranking, without paging.
    /// </summary>
    public class CardListaTopClientesServicos : CardBaseCLI
    {
        public List<Card> Dados;
    }
}
