/*
 * Extends CardBaseCLI with two float figures and a row list. TemDados looks only at the list, so
 * the float values never affect its result.
 */
using System;
using System.Collections.Generic;

namespace API.GD.Armazenamento
{
    public class CardSimplificadoCLI : WKLMineracaoDados.CardBaseCLI
    {
        public float ArmazenamentoDisponivelGB;
        public float ArmazenamentoTotalGB;
        public List<CardConteudoSimplificadoCLI> listaDados;

        public Boolean TemDados()
        {
            List<CardConteudoSimplificadoCLI> listaItem = listaDados;

            if (listaItem == null || listaItem.Count <= 0)
            {
                return false;
            }

            return true;
        }
    }
}
