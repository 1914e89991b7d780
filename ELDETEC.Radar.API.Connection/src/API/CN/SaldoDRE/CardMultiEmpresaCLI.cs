/*
 * Groups CardEmpresaMultiEmpresaCLI entries under one label; the list starts null.
 */
using System.Collections.Generic;

namespace API.CN.SaldoDRE
{
    public class CardMultiEmpresaCLI
    {
        public string Label;
        public List<CardEmpresaMultiEmpresaCLI> Empresas;

        public CardMultiEmpresaCLI() { }
    }
}
