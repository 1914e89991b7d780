/*
 * Top of a nested tree: DadosFormula holds DadosFilialPeriodo lists, which hold DadosPeriodoValor,
 * then DadosDataValor, then DadosValorItem. It also keeps a list of item descriptions.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.AnaliseEconomico
{
    public class DadosFormula
    {
        public uint PonteiroFormula;
        public string Descricao;
        public string Complemento;
        public string Expressao;

        public List<DadosFilialPeriodo> ListaDadosFilialPeriodo;
        public List<DadosItemFormula> ListaDadosItemFormula;

        // Construtor
        public DadosFormula() { }
    }
}
