/*
 * Describes one dependant entry with names, codes, organisational references and age, and turns
 * its TipoDependenteCard into a label through the GetDescricao extension.
 */
using System;
using ELDETEC.Radar.API.Model.FP.Ferias;


namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public class DependentesCard  
    {
        public DateTime Data { get; set; }

        public string TipoDependente { get; set; }

        public string NomeDependente { get; set; }

        public string Empregado { get; set; }

        public uint? CodigoEmpregado { get; set; }

        public DepartamentoCard Departamento { get; set; }

        public CentroCustoCard CentroCusto { get; set; }

        public FilialCard Filial { get; set; }

        public ushort? IdFuncionario { get; set; }

        public uint? CodigoDependente { get; set; }

        /// <summary>
        /// Unlike the string TipoVencimento on the other cards, this one is typed as
        /// TipoDependenteCard, so GetDescricao can be called on it directly.
        /// </summary>
        public TipoDependenteCard TipoVencimento { get; set; }

        public int Idade { get; set; }

        public bool TemPermissao { get; set; }

    }

    public static class TipoDependenteExtensions
    {
        /// <summary>
        /// Maps four members to fixed labels. Any other value falls back to ToString(), so a member
        /// without a case shows its identifier, and an undefined cast value shows its number.
        /// </summary>
        public static string GetDescricao(this TipoDependenteCard tipoDependente)
        {
            switch (tipoDependente)
            {
                case TipoDependenteCard.DependenteIR:
                    return "Dependente IR";
                case TipoDependenteCard.DependenteSalarioFamilia:
                    return "Dependente Salário-família";
                case TipoDependenteCard.CadernetaVacinacao:
                    return "Caderneta de Vacinação";
                case TipoDependenteCard.FrequenciaEscolar:
                    return "Frequência Escolar";
                default:
                    return tipoDependente.ToString();
            }
        }
    }
}
