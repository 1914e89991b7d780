/*
 * Extends CardBaseCLI with a row list, paging data and a count per unsigned key. TemDados is true
 * when either the list or the dictionary has entries.
 */
using System;
using System.Collections.Generic;

namespace API.GD.DocumentosDigitais
{
    public class CardSimplificadoCLI : WKLMineracaoDados.CardBaseCLI
    {
        public List<CardConteudoSimplificadoCLI> listaDados;
        public WKLMineracaoDados.Paginacao.DadosPaginacao Paginacao;
        public Dictionary<uint, uint> QuantidadePorSituacao;

        public Boolean TemDados()
        {
            List<CardConteudoSimplificadoCLI> listaItem = listaDados;
            Dictionary<uint, uint> listaquantidadeItem = QuantidadePorSituacao;

            // A page with no rows but a non-empty QuantidadePorSituacao still reports data.
            if ((listaItem == null || listaItem.Count <= 0) && (listaquantidadeItem == null || listaquantidadeItem.Count <= 0))
            {
                return false;
            }

            return true;
        }
    }
}
