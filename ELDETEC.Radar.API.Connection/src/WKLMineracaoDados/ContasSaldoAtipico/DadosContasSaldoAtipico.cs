/*
 * Holds one account's three strings plus a list of DadosFiliaisValoresSaldoAtipico entries, each
 * pairing a filial pointer with a value.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.ContasSaldoAtipico
{
    public class DadosContasSaldoAtipico
    {
        public string NomeConta;
        public string CodigoConta;
        public string Classificacao;

        public List<DadosFiliaisValoresSaldoAtipico> FilialValorContasSaldoAtipico;

        // Construtor
        public DadosContasSaldoAtipico() { }
    }
}
