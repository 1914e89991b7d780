/*
 * One account row for balance cards, with text names and bank number, an Int64 Saldo, account
 * pointers and a signed Tipo.
 */
using System;

namespace WKLMineracaoDados.SaldoBanco
{
    public class Card
    {
        public String Nome;
        public String Descricao;
        public String NumeroBanco;
        public String DescricaoNotificacao;
        public Int64 Saldo;
        public UInt32 PonteiroConta;
        public UInt32 PonteiroContaTitulo;
        public SByte Tipo;
    }
}
