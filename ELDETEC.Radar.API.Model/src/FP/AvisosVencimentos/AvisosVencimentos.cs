/*
 * Holds the data cards for expiring occupational health certificates and exams (ASO) and for legal
 * payroll deadlines. AvisoLegalCard also provides two static lookups from TipoAvisoLegalCard to
 * display text: a short title and a longer explanation. Neither lookup reads instance state, so
 * callers can use them before or without building a card.
 */
using System;
using ELDETEC.Radar.API.Model.FP.Ferias;

namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    /// <summary>
    /// One entry per certificate or exam due date. IdAso and IdEmpregado are nullable, so a card
    /// can carry codes and names without database ids.
    /// </summary>
    public class AtestadosExamesASOCard
    {
        public DateTime Data { get; set; }
        public string Empregado { get; set; }
        public uint? IdAso { get; set; }
        public string CodigoAso { get; set; }
        public uint? IdEmpregado { get; set; }
        public DepartamentoCard Departamento { get; set; }
        public CentroCustoCard CentroCusto { get; set; }
        public FilialCard Filial { get; set; }
        public TipoAtestadoExameCard Tipo { get; set; }
        public string TipoDescricao { get; set; }
        public bool TemPermissao { get; set; }
        public string TipoVencimento { get; set; }
    }

    public class AvisoLegalCard
    {
        public TipoAvisoLegalCard Tipo { get; set; }
        public DateTime DataPrazo { get; set; }
        public string TipoDescricao { get; set; }
        public bool TemPermissao { get; set; }
        
        /// <summary>
        /// Returns the longer Portuguese explanation for a deadline type. Any value without an arm
        /// returns an empty string, so callers cannot tell a missing description from a blank one
        /// by content alone.
        /// </summary>
        public static string GetDescricaoDetalhada(TipoAvisoLegalCard tipo)
        {
            return tipo switch
            {
                TipoAvisoLegalCard.FechamentoDaFolhaS1299 => "Prazo geral para as empresas e contribuintes de todos os grupos do eSocial enviarem os eventos periódicos.",
                TipoAvisoLegalCard.FechamentoDaFolhaS129913Salario => "Prazo geral para as empresas e contribuintes de todos os grupos do eSocial enviarem os eventos periódicos da folha de 13º.",
                TipoAvisoLegalCard.PagamentoDARF => "Último dia para o recolhimento dos tributos federais relacionados à folha de pagamento.",
                TipoAvisoLegalCard.FGTSDigital => "Último dia para o recolhimento do FGTS mensal dos empregados.",
                TipoAvisoLegalCard.AtualizacaoCreditoTrabalhador => "Consultar no portal Emprega Brasil se há informações de Crédito do Trabalhador.",
                TipoAvisoLegalCard.RepasseCreditoTrabalhador => "Prazo para pagamento da guia de Crédito do Trabalhador.",
                _ => ""
            };
        }

        /// <summary>
        /// Returns the short title shown for a deadline type. Unlike GetDescricaoDetalhada, an
        /// unmatched value yields the fixed text "Descrição não encontrada" rather than an empty
        /// string.
        /// </summary>
        public static string GetDescricaoTipo(TipoAvisoLegalCard tipo)
        {
            return tipo switch
            {
                TipoAvisoLegalCard.FechamentoDaFolhaS1299 => "Fechamento da Folha/S-1299",
                TipoAvisoLegalCard.FechamentoDaFolhaS129913Salario => "Fechamento da Folha/S-1299 13º Salário", 
                TipoAvisoLegalCard.PagamentoDARF => "Pagamento DARF",
                TipoAvisoLegalCard.FGTSDigital => "FGTS Digital",
                TipoAvisoLegalCard.AtualizacaoCreditoTrabalhador => "Atualização do Crédito do Trabalhador",
                TipoAvisoLegalCard.RepasseCreditoTrabalhador => "Repasse Bancário do Crédito do Trabalhador",
                _ => "Descrição não encontrada"
            };
        }
    }
}
