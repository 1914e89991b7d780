/*
 * Request and reply shapes for the contract cards, one nested namespace per card. Most namespaces
 * pair a Filtro request with a Card reply, plus a row class where the card returns rows.
 * FaturamentosFuturos has no Filtro and offers a Card and a CardDetalhado instead. The
 * NaoFaturados and ReajustarRenovar filters also carry a DadosFiltroPaginacao for paging their
 * lists. Each Filtro has the same fields as its WKLDadosFiltro counterpart, minus some.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

namespace WKLMineracaoDados.Contrato
{
    #region TopClientesServicos

    namespace TopClientesServicos
    {
        /// <summary>
        /// Same fields as DadosFiltroTopClientesServicos except CodigoClientes.
        /// </summary>
        public class Filtro
        {
            public UInt32 Periodo;
            public UInt32 TipoAnalise;
            public String PeriodoInicial;
            public String PeriodoFinal;
            public List<UInt32> Clientes;
        }

        /// <summary>
        /// One row with a Descricao, its Int64 Valor and a separate ValorMax field.
        /// </summary>
        public class Card
        {
            public String Descricao;
            public Int64 Valor;
            public Int64 ValorMax;
        }
    }

    #endregion

    #region NovosCancelados

    namespace NovosCancelados
    {
        /// <summary>
        /// Same fields as DadosFiltroContratosNovosCancelados except CodigoUsuario.
        /// </summary>
        public class Filtro
        {
            public UInt32 Periodo;
            public UInt32 TipoAnalise;
            public String UF;
            public String PeriodoInicial;
            public String PeriodoFinal;
            public List<UInt32> Usuarios;
        }

        /// <summary>
        /// One bucket with a count and an Int64 amount; Periodo here is a text label, unlike the
        /// numeric Periodo of the filter.
        /// </summary>
        public class NovosCanceladosItens
        {
            public UInt32 Quantidade;
            public Int64 Valor;
            public String Periodo;
        }

        /// <summary>
        /// Totals in Quantidade and ValorTotal sit beside the per-bucket Itens under one Label.
        /// </summary>
        public class Card
        {
            public UInt32 Quantidade;
            public Int64 ValorTotal;
            public String Label;
            public List<NovosCanceladosItens> Itens;
        }
    }

    #endregion

    #region Situacao

    namespace Situacao
    {
        /// <summary>
        /// Situacoes is one unsigned number, not a list.
        /// </summary>
        public class Filtro
        {
            public UInt32 Periodo;
            public UInt32 Situacoes;
            public String PeriodoInicial;
            public String PeriodoFinal;
        }

        /// <summary>
        /// One count per situation, with its code and text.
        /// </summary>
        public class Card
        {
            public String Descricao;
            public UInt32 Situacao;
            public UInt32 Quantidade;
        }
    }

    #endregion

    #region TicketMedio

    namespace TicketMedio
    {
        /// <summary>
        /// Meta is text in the request, while the reply's Meta is an Int64.
        /// </summary>
        public class Filtro
        {
            public UInt32 Periodo;
            public String Meta;
            public String PeriodoInicial;
            public String PeriodoFinal;
        }

        public class Card
        {
            public Int64 Valor;
            public Int64 Meta;
        }
    }

    #endregion

    #region NaoFaturados

    namespace NaoFaturados
    {
        /// <summary>
        /// Adds paging to the period fields.
        /// </summary>
        public class Filtro
        {
            public UInt32 Periodo;
            public String PeriodoInicial;
            public String PeriodoFinal;
            public DadosFiltroPaginacao Paginacao;
        }

        /// <summary>
        /// A contract and its client identified by code and name, all as text.
        /// </summary>
        public class Item
        {
            public String CodigoContrato;
            public String CodigoCliente;
            public String NomeCliente;
        }

        /// <summary>
        /// Data is text, and Itens holds the rows of the page.
        /// </summary>
        public class Card
        {
            public String Data;
            public List<Item> Itens;
        }
    }

    #endregion

    #region ReajustarRenovar

    namespace ReajustarRenovar
    {
        /// <summary>
        /// The Reajustar flag sits beside the period and paging fields.
        /// </summary>
        public class Filtro
        {
            public UInt32 Periodo;
            public String PeriodoInicial;
            public String PeriodoFinal;
            public Boolean Reajustar;
            public DadosFiltroPaginacao Paginacao;
        }

        /// <summary>
        /// One contract row in which TipoIndice is numeric, while Indice and DataUltimaAtualizacao
        /// are text.
        /// </summary>
        public class Contrato
        {
            public String Codigo;
            public String Label;
            public String Indice;
            public String DataUltimaAtualizacao;
            public UInt32 TipoIndice;
        }

        /// <summary>
        /// Reajustar and Renovar are two separate lists, not one list with a flag.
        /// </summary>
        public class Card
        {
            public String Data;
            public List<Contrato> Reajustar;
            public List<Contrato> Renovar;
        }
    }

    #endregion

    #region FaturamentosFuturos

    namespace FaturamentosFuturos
    {
        /// <summary>
        /// Periodo is numeric here, with a count and an Int64 total for each period.
        /// </summary>
        public class DadosFaturamento
        {
            public UInt32 Periodo;
            public UInt32 Quantidade;
            public Int64 Valor;
        }

        /// <summary>
        /// ValorMax sits beside the per-period list.
        /// </summary>
        public class Card
        {
            public Int64 ValorMax;
            public List<DadosFaturamento> Faturamentos;
        }

        /// <summary>
        /// A detail row with text Data, an Int64 Valor and a count.
        /// </summary>
        public class CardDetalhado
        {
            public String Data;
            public Int64 Valor;
            public UInt32 Quantidade;
        }
    }

    #endregion
}
