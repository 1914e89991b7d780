/*
 * Plain public-field row with a list of unsigned pointers, a name, three signed 64-bit numbers and
 * two flags; there is no logic, and the list starts null.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados;
using WKLMineracaoDados.Paginacao;

namespace API.CM.OrdemCompra
{
    public class CardFornecedorSimplificadoCLI
    {
        public List<uint> ListaPonteiroFornecedor;
        public string Nome;
        public Int64 Percentual;
        public Int64 PrazoMedio;
        public Int64 Valor;
        public Boolean IndiceDesatualizado;
        public Boolean TemParcela;
        
        public CardFornecedorSimplificadoCLI() { }
    }
}
