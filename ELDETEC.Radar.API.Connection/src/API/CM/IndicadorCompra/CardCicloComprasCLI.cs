/*
 * Two period strings and two cycle values; TemDados reports data unless both cycle values are
 * negative, so a zero counts as data.
 */
using System;

namespace API.CM.IndicadorCompra
{
    public class CardCicloComprasCLI
    {
        public string PeriodoAnteriorInicial;
        public string PeriodoAnteriorFinal;
        public long CicloAtual;
        public long CicloAnterior;

        public Boolean TemDados()
        {
            if (CicloAtual < 0 && CicloAnterior < 0)
            {
                return false;
            }

            return true;
        }
    }
}
