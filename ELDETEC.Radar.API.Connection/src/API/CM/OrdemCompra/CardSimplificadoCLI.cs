/*
 * Extends CardBaseCLI with a total, cycle data and two lists. TemDados returns true when the
 * supplier list has entries or Ciclo is present with a non-negative value; Total and
 * ListaOrdemEntregaAtraso do not affect the result.
 */
using System;
using System.Collections.Generic;
using API.CM.IndicadorCompra;
using WKLMineracaoDados;
using WKLMineracaoDados.Paginacao;

namespace API.CM.OrdemCompra
{
    public class CardSimplificadoCLI : WKLMineracaoDados.CardBaseCLI
    {
        public CardTotalSimplificadoCLI Total;
        public CardCicloComprasCLI Ciclo;
        public List<CardFornecedorSimplificadoCLI> ListaDadosOCFornecedor;
        public List<string> ListaOrdemEntregaAtraso;

        public Boolean TemDados()
        {
            List<CardFornecedorSimplificadoCLI> listaItem = ListaDadosOCFornecedor;
            Boolean temFornecedor = listaItem != null && listaItem.Count > 0;
            CardCicloComprasCLI ciclo = Ciclo;
            // Repeats the CardCicloComprasCLI.TemDados rule inline, so CicloAtual -1 with
            // CicloAnterior 0 still counts because one value is non-negative.
            bool temCiclo = ciclo != null && (ciclo.CicloAtual >= 0 || ciclo.CicloAnterior >= 0);

            if (!temFornecedor && !temCiclo)
            {
                return false;
            }

            return true;
        }
    }
}
