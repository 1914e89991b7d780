/*
 * Defines plain data holders for invoice items, client data, client filters, base filters and
 * products. Position values are kept as unsigned integers. ClienteFiltro is the only type here
 * that creates its own lists. FiltroBase nests a ClienteFiltro for client and category criteria.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados
{
    public class ItemFT
    {
        public decimal ValorTotal;
        public uint PonteiroProdutoServico;
        public uint PonteiroItemGrade1;
        public uint PonteiroItemGrade2;
        public uint PonteiroItemGrade3;
        public bool EhProduto;
    }

    public class ClienteDados
    {
        public string Nome;
        public uint Ponteiro;
        public uint PonteiroCategoria1;
        public uint PonteiroCategoria2;
        public uint PonteiroCategoria3;
    }

    public class ClienteFiltro
    {
        public List<uint> Clientes;
        public List<uint> Categorias1;
        public List<uint> Categorias2;
        public List<uint> Categorias3;

        /// <summary>
        /// All four lists start out empty rather than null, so callers can add to them without
        /// checking first.
        /// </summary>
        public ClienteFiltro()
        {
            Clientes = new List<uint>();
            Categorias1 = new List<uint>();
            Categorias2 = new List<uint>();
            Categorias3 = new List<uint>();
        }
    }

    /// <summary>
    /// No constructor runs here, so Vendedores, Representantes and Cliente stay null until they are
    /// assigned.
    /// </summary>
    public class FiltroBase
    {
        public List<uint> Vendedores;

        public List<uint> Representantes;

        public ETipoPeriodo Periodo;

        public uint Ordenacao;

        public ClienteFiltro Cliente;
    }

    public class Produto
    {
        public uint PonteiroProduto;
        public uint PonteiroItemGrade1;
        public uint PonteiroItemGrade2;
        public uint PonteiroItemGrade3;
    }
}
