/*
 * Represents one Estabilidade entry for an employee and supplies GetDescricao, which turns a
 * TipoEstabilidadeCard into the Portuguese label shown for it. FiltroRetornoAvisosVencimentos
 * calls that extension when it builds its list of selected filters, so each label here becomes the
 * Nome of one item.
 */
using System;
using ELDETEC.Radar.API.Model.FP.Ferias;

namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public class EstabilidadesCard  
    {
        
        public DateTime Data { get; set; }

        public string Empregado { get; set; }

        public string Estabilidade { get; set; }

        /// <summary>
        /// CodigoEmpregado and CodigoEstabilidade are non-nullable, so they read 0 when unset,
        /// while IdEmpregado is nullable and stays null.
        /// </summary>
        public uint CodigoEmpregado { get; set; }

        public uint? IdEmpregado { get; set; }

        public ushort CodigoEstabilidade { get; set; }

        /// <summary>
        /// Nothing here fills the Estabilidade text from Tipo; the two are set independently.
        /// </summary>
        public TipoEstabilidadeCard Tipo { get; set; }

        public DepartamentoCard Departamento { get; set; }

        public CentroCustoCard CentroCusto { get; set; }

        public FilialCard Filial { get; set; }

        public bool TemPermissao { get; set; }

        public string TipoVencimento { get; set; }

    }

    public static class TipoEstabilidadeExtensions
    {
        /// <summary>
        /// Covers eighteen members with fixed labels, including Outros. A value without a case,
        /// such as a member added later or a cast integer that matches no member, falls back to
        /// ToString(), so the method never throws. For example, MandatoSindical returns "Mandato
        /// Sindical", and NaoOptanteFGTS returns the longer FGTS text.
        /// </summary>
        public static string GetDescricao(this TipoEstabilidadeCard tipoEstabilidade)
        {
            switch (tipoEstabilidade)
            {
                case TipoEstabilidadeCard.AcidenteTrabalho:
                    return "Acidente de Trabalho";
                case TipoEstabilidadeCard.EmpregadaGestante:
                    return "Empregada Gestante";
                case TipoEstabilidadeCard.CIPA:
                    return "CIPA";
                case TipoEstabilidadeCard.MandatoSindical:
                    return "Mandato Sindical";
                case TipoEstabilidadeCard.NaoOptanteFGTS:
                    return "Não Optante pelo FGTS";
                case TipoEstabilidadeCard.MembroConselhoCuradorFGTS:
                    return "Membro do Conselho Curador do FGTS";
                case TipoEstabilidadeCard.MembroConselhoNacionalPrevidencia:
                    return "Membro do Conselho Nacional de Previdência Social";
                case TipoEstabilidadeCard.DiretoresSociedadesCooperativas:
                    return "Diretores de Sociedades Cooperativas";
                case TipoEstabilidadeCard.MembroComissaoConciliacaoPrevia:
                    return "Membro da Comissão de Conciliação Prévia";
                case TipoEstabilidadeCard.ServidorPublico:
                    return "Servidor Público";
                case TipoEstabilidadeCard.ServicoMilitar:
                    return "Serviço Militar";
                case TipoEstabilidadeCard.RetornoAuxilioDoenca:
                    return "Retorno de Auxílio Doença";
                case TipoEstabilidadeCard.RetornoFerias:
                    return "Retorno de Férias";
                case TipoEstabilidadeCard.PreAposentadoria:
                    return "Pré-aposentadoria";
                case TipoEstabilidadeCard.MaternidadeDetentoraGuarda:
                    return "Maternidade Detentora da Guarda";
                case TipoEstabilidadeCard.SuspensaoReducaoContrato:
                    return "Suspensão/Redução do Contrato de Trabalho";
                case TipoEstabilidadeCard.SuspensaoContratoQualificacao:
                    return "Suspensão do Contrato de Trabalho - Qualificação Profissional";
                case TipoEstabilidadeCard.Outros:
                    return "Outros";
                default:
                    return tipoEstabilidade.ToString();
            }
        }
    }
}
