/*
 * Filter payloads for contract cards, one class per card, holding public fields only and no logic.
 * Period bounds travel as strings next to a numeric Periodo, and choices such as TipoAnalise or
 * Situacoes travel as unsigned numbers.
 */
using System;
using System.Collections.Generic;

namespace WKLDadosFiltro
{
    #region TopClientesServicos

    /// <summary>
    /// Clientes holds a list of numbers, while CodigoClientes carries client codes as one string
    /// next to it.
    /// </summary>
    public class DadosFiltroTopClientesServicos
    {
        // UInt32
        public UInt32 Periodo;

        // String
        public String PeriodoInicial;
        public String PeriodoFinal;

        // UInt32
        public UInt32 TipoAnalise;

        // List
        public List<UInt32> Clientes;

        // String
        public String CodigoClientes;
    }

    #endregion

    #region SituacoesContrato

    /// <summary>
    /// Situacoes is a single unsigned number rather than a list.
    /// </summary>
    public class DadosFiltroSituacoesContrato
    {
        // UInt32
        public UInt32 Periodo;

        // String
        public String PeriodoInicial;
        public String PeriodoFinal;

        // UInt32
        public UInt32 Situacoes;
    }

    #endregion

    #region ContratosNovosCancelados

    /// <summary>
    /// CodigoUsuario and the Usuarios list are separate fields, and UF is text.
    /// </summary>
    public class DadosFiltroContratosNovosCancelados
    {
        // UInt32
        public UInt32 Periodo;
        public UInt32 TipoAnalise;
        public UInt32 CodigoUsuario;

        // String
        public String UF;
        public String PeriodoInicial;
        public String PeriodoFinal;

        // List
        public List<UInt32> Usuarios;
    }

    #endregion

    #region TicketMedio

    /// <summary>
    /// Meta travels as text, not as a number.
    /// </summary>
    public class DadosFiltroTicketMedio
    {
        // UInt32
        public UInt32 Periodo;

        // String
        public String Meta;
        public String PeriodoInicial;
        public String PeriodoFinal;
    }

    #endregion

    #region ReajustarRenovar

    /// <summary>
    /// Reajustar is the only field besides the period ones.
    /// </summary>
    public class DadosFiltroReajustarRenovar
    {
        // UInt32
        public UInt32 Periodo;

        // String
        public String PeriodoInicial;
        public String PeriodoFinal;

        // Boolean
        public Boolean Reajustar;
    }

    #endregion

    #region NaoFaturados

    /// <summary>
    /// Carries only the period fields, with no further criteria.
    /// </summary>
    public class DadosFiltroNaoFaturados
    {
        // UInt32
        public UInt32 Periodo;

        // String
        public String PeriodoInicial;
        public String PeriodoFinal;
    }

    #endregion
}
