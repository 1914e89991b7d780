/*
 * Two plain classes: CardDetalhado carries IDFormula, Resultado, three strings and a list of
 * Composicao rows, and each row holds an id, three strings and two signed 64-bit values.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.AnaliseEconomico
{
    public class Composicao
    {
        public uint Id;
        public string Codigo;
        public string Conta;
        public string Classificacao;
        public long Porcentagem;
        public long Valor;

        // Construtor
        public Composicao() { }
    }

    public class CardDetalhado
    {
        public uint IDFormula;
        public long Resultado;
        public string Descricao;
        public string Complemento;
        public string Formula;

        public List<Composicao> ListaComposicao;

        // Construtor
        public CardDetalhado() { }
    }
}
