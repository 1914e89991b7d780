/*
 * Shared building blocks of the commercial cards: badge and totals for display, the client
 * selection, a general filter with its period rule, product pointers with their matching code
 * strings, and chart settings. FiltroGeral is the base that the budget, order and ranking filters
 * derive from. The budget and order filters take their paging defaults from its protected
 * constants.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.Cards.Comercial
{
    public class Badge
    {
        public string Valor { get; set; }
        public string Color { get; set; }
        public string Porcentagem { get; set; }
    }

    public class Totais
    {
        public string Quantidade { get; set; }
        public string Valor { get; set; }
    }

    public class Cliente
    {
        /// <summary>
        /// Client and category id lists start empty, not null.
        /// </summary>
        public List<uint> Clientes { get; set; } = new List<uint>();
        public List<uint> Categorias1 { get; set; } = new List<uint>();
        public List<uint> Categorias2 { get; set; } = new List<uint>();
        public List<uint> Categorias3 { get; set; } = new List<uint>();
    }

    public class FiltroGeral
    {
        protected const int DEFAULT_NUM_PAGINA = 1;
        protected const int DEFAULT_QTDE_ITENS = 10;

        public enum ETipoPeriodo
        {
            Anual = 1,
            Semestral = 2,
            Mensal = 3,
            Diario = 4
        }

        public ETipoPeriodo Periodo
        {
            get
            {
                return periodo;
            }
            // A value not declared in ETipoPeriodo is ignored and the current period is kept. For
            // example, assigning (ETipoPeriodo)7 to a new filter leaves it Anual, while 3 sets
            // Mensal.
            set
            {
                if (Enum.IsDefined(typeof(ETipoPeriodo), value))
                {
                    periodo = value;
                }
            }
        }
        public List<uint> Representantes { get; set; } = new List<uint>();
        public List<uint> Vendedores { get; set; } = new List<uint>();
        public Cliente Cliente { get; set; } = new Cliente();

        /// <summary>
        /// Backing field for Periodo; it starts at Anual, so a filter that never sets a period is
        /// annual.
        /// </summary>
        private ETipoPeriodo periodo = ETipoPeriodo.Anual;
    }

    public class Produto
    {
        /// <summary>
        /// A product is identified by its pointer plus three grid item pointers; CodigosProduto
        /// holds the code strings for the same four parts.
        /// </summary>
        public uint PonteiroProduto { get; set; }
        public uint PonteiroItemGrade1 { get; set; }
        public uint PonteiroItemGrade2 { get; set; }
        public uint PonteiroItemGrade3 { get; set; }
    }

    public class CodigosProduto
    {
        public string? Codigo { get; set; }
        public string? CodigoItemGrade1 { get; set; }
        public string? CodigoItemGrade2 { get; set; }
        public string? CodigoItemGrade3 { get; set; }
    }

    public class CodigosFiltro
    {
        public List<string> CodigoRepresentante { get; set; } = new List<string>();
        public List<string> CodigoVendedor { get; set; } = new List<string>();
        public List<string> CodigoCliente { get; set; } = new List<string>();
        public List<string> CodigoCategoria1 { get; set; } = new List<string>();
        public List<string> CodigoCategoria2 { get; set; } = new List<string>();
        public List<string> CodigoCategoria3 { get; set; } = new List<string>();
    }

    public class GraficoConfiguracao
    {
        public enum ETipoGrafico
        {
            Pizza = 1,
            Rosca = 2
        }

        public bool exibirGrafico { get; set; }
        public ETipoGrafico tipoGrafico { get; set; }
    }
}
