/*
 * Plain data holders for DRE balance queries. The filter types carry an account level with period
 * strings, and the detailed ones add a second period to compare against. The card types return
 * balances per alternative plan name, alone or with a compared balance, difference and variation.
 * DadosSaldoContaDRE nests lists of value and date pairs per PonteiroFilial. None of the types has
 * behavior beyond field defaults and the CardBase constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WKLDadosFiltro
{
     public class DadosFiltroDRE
    {
        /// <summary>
        /// Nivel is ushort here but uint in SaldoDRE.Filtro, so a level above 65535 fits only the
        /// latter.
        /// </summary>
        public ushort Nivel;

        public string Periodo;

        public string PeriodoInicial;

        public string PeriodoFinal;
    }

     public class DadosFiltroDREDetalhado
    {
        public ushort Nivel;

        public string Periodo;

        public string PeriodoInicial;

        public string PeriodoFinal;

        public string PeriodoInicialComparado;

        public string PeriodoFinalComparado;
    }
}

namespace WKLMineracaoDados
{
     public class CardBase
    {
        public uint TipoCard = 0;

        /// <summary>
        /// The field initializer runs first and is then overwritten, so TipoCard always ends as the
        /// raw number of eTipoMineracao, which is 0 when no argument is passed.
        /// </summary>
        public CardBase(TipoMineracao eTipoMineracao = default)
        {
            this.TipoCard = (uint)eTipoMineracao;
        }
    }
}

namespace WKLMineracaoDados
{
     public class ItemFTRanking : ItemFT
    {
        public decimal QuantidadeEstoque;

        public decimal ValorUltimaVenda;

        public string AbreviaturaUnidadeMedida;

        public ulong DataUltimaVenda;
    }
}

namespace WKLMineracaoDados.SaldoDRE
{
     public class CardListaDRE : CardBase
    {
        /// <summary>
        /// Dados starts null here and in CardListaDREComparativo, so a reader must check it before
        /// iterating.
        /// </summary>
        public List<Card> Dados = null;
    }

     public class CardListaDREComparativo : CardBase
    {
        public List<CardComparativo> Dados = null;
    }
}

namespace WKLMineracaoDados.SaldoDRE
{
     public class DadosValorDataDRE
    {
        public long Valor;

        public ushort Data;
    }

     public class DadosFilialValoresDRE
    {
        public uint PonteiroFilial;

        public List<DadosValorDataDRE> ValoresDatasDRE;
    }


     public class DadosSaldoContaDRE
    {
        public uint NivelConta;

        public string NomePlanoAlternativo;

        public sbyte TipoConta;

        public List<DadosFilialValoresDRE> FilialValoresDRE;
    }

     public class Filtro
    {
        public uint Nivel = 0;
        public string PeriodoInicial;
        public string PeriodoFinal;
    }

     public class FiltroDetalhado
     {
        public uint Nivel = 0;
        public string PeriodoInicial;
        public string PeriodoFinal;
        public string PeriodoInicialComparado;
        public string PeriodoFinalComparado;
     }

     public class Card
    {
        public string NomePlanoAlternativo;
        public long Saldo;
    }

     public class CardComparativo
    {
        public string NomePlanoAlternativo;
        public long Saldo;
        public long SaldoComparado;
        public long Diferenca;
        public long Variacao;
    }
}
