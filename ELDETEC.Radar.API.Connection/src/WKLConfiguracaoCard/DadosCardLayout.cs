/*
 * Card size and position, each held as a boxed ValueType that readers must unbox to its stored
 * type.
 */
using System;

namespace WKLConfiguracaoCard
{
    public class DadosCardLayout
    {
        public ValueType Largura;
        public ValueType Altura;
        public ValueType X;
        public ValueType Y;
    }
}
