/*
 * Three unsigned selectors; TemDados returns false only when all three equal 1, so any other
 * combination, all zeros included, counts as an active filter.
 */
using System;

namespace API.CM.IndicadorCompra
{
    public class FiltroIndicadoresCLI
    {
        public uint TipoPeriodo;
        public uint TipoComparacao;
        public uint TipoCalculo;

        public Boolean TemDados()
        {
            if (TipoPeriodo == 1 && TipoComparacao == 1 && TipoCalculo == 1)
            {
                return false;
            }

            return true;
        }
    }
}
