/*
 * Flat row types for the due-date card. Vencimentos holds every field any category may need, and
 * each Obter method in AvisosVencimentosCard fills only its own subset, leaving the rest null or
 * default.
 */
using System;
using ELDETEC.Radar.API.Model.FP.Afastamentos;
using ELDETEC.Radar.API.Model.FP.Ferias;

namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public class Vencimentos
    {
        public int Id { get; set; }
        /// <summary>
        /// DateTime.MinValue marks an undated item, which AgruparPorDataETipo places in the undated
        /// buckets.
        /// </summary>
        public DateTime Data { get; set; }
        public string Empregado { get; set; }
        public string TipoVencimento { get; set; }        
        public uint? IdEmpregado { get; set; }
        public DepartamentoCard Departamento { get; set; }
        public string CentroCusto { get; set; }
        public TipoSituacaoAvisoVencimento? TipoSituacao { get; set; }
        public TipoAvisoLegalCard? TipoAvisoLegal { get; set; }
        public string TipoDescricao { get; set; }
        public bool TemPermissao { get; set; }
        public string Descricao { get; set; }        
        public string Filial { get; set; }        
        public string Codigo { get; set; }
        public string Tela { get; set; }
        public uint? IdPagamentoHomologacaoRescisao { get; set; }
        public uint? IdUltimoDiaTrabalhado { get; set; }
        public uint? IdAso { get; set; }
        public uint? CodigoEstabilidade { get; set; }
        public string NomeDependente { get; set; }
        public string CodigoDependente { get; set; }
        public int? IdadeDependente { get; set; }
        public int? CodigoClausulaBH { get; set; }
        public ushort? IdSindicato { get; set; }
        public string NomeSindicato { get; set; }
        /// <summary>
        /// This is not nullable, so it reads as DateTime.MinValue for every kind other than banco
        /// de horas.
        /// </summary>
        public DateTime DataClausula { get; set; }
    }

    /// <summary>
    /// Pairs a TipoAvisoVencimentoCard value with an Id, a display name and a Checked flag.
    /// </summary>
    public class TipoAvisoVencimentoItem
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public bool Checked { get; set; }
        public TipoAvisoVencimentoCard Tipo { get; set; }
    }
}
