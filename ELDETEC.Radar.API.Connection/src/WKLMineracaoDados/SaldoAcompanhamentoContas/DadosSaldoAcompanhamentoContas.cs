/*
 * Account record: a flag, three strings, a list of unsigned Usuarios ids and a list of
 * DadosFilialValoresAcompContas values per filial; both lists start null.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.SaldoAcompanhamentoContas
{
    public class DadosSaldoAcompanhamentoContas
    {
        public bool EhContaTitulo;
        public string NomeConta;
        public string CodigoConta;
        public string Classificacao;
        public List<uint> Usuarios;

        public List<DadosFilialValoresAcompContas> FilialValorAcompContas;

        // Construtor
        public DadosSaldoAcompanhamentoContas() { }
    }
}
