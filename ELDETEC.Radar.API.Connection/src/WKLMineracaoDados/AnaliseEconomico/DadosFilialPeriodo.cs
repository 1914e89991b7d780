/*
 * Groups DadosPeriodoValor entries under one RaizCnpj string; the list starts null.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.AnaliseEconomico
{
    public class DadosFilialPeriodo
    {
        public string RaizCnpj;

        public List<DadosPeriodoValor> ListaDadosPeriodoValor;

        // Construtor
        public DadosFilialPeriodo() { }
    }
}
