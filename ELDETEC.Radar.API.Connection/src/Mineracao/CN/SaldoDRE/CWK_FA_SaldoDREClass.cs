/*
 * Holds account balances as nested lists: each account has per-branch entries, and each branch
 * entry has value and date pairs.
 */
using System;
using System.Collections.Generic;


namespace Mineracao.CN.SaldoDRE
{
    public class DadosValorDataCLI
    {
        /// <summary>
        /// Amounts are Int64 whole numbers, not a floating type.
        /// </summary>
        public Int64 Valor;
        public UInt16 Data;
    }

    public class DadosFilialValoresCLI
    {
        public UInt32 PonteiroFilial;
        public List<DadosValorDataCLI> ValoresDatasDRE;
    }

    public class DadosSaldoContaCLI
    {
        public UInt32 PosicaoConta;
        public UInt32 NivelConta;
        public string NomePlanoAlternativo;
        public sbyte TipoConta;
        public List<DadosFilialValoresCLI> FilialValoresDRE;
    }
}
