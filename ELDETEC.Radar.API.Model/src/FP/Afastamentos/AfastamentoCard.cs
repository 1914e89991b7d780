/*
 * Turns a TipoSituacaoAvisoVencimento code into a Portuguese display label and exposes that label
 * on AfastamentoCard, a flat record for one employee absence entry. GetDescricao is an extension
 * method that maps each listed enum member to a fixed string through a switch. AfastamentoCard's
 * read-only Situacao property calls it on every read, so the label always follows the current
 * TipoSituacao. The labels are hand-written and often differ from the member names, so a new enum
 * member needs its own case or it shows its identifier instead.
 */
using System;
using ELDETEC.Radar.API.Model.FP.Ferias;

namespace ELDETEC.Radar.API.Model.FP.Afastamentos
{
    public static class TipoSituacaoAvisoVencimentoExtensions
    {
        /// <summary>
        /// Extension method, so it is called as value.GetDescricao(). It returns a literal for each
        /// case and, through the default branch, never returns null.
        /// </summary>
        public static string GetDescricao(this TipoSituacaoAvisoVencimento tipoSituacao)
        {
            // The language rejects two case labels with the same constant value, so every member
            // listed here has a distinct underlying value. Case order does not change the result.
            switch (tipoSituacao)
            {
                // The empty state is the only label wrapped in parentheses as a whole, which keeps
                // it apart from real situations in a list.
                case TipoSituacaoAvisoVencimento.Nenhum:
                    return "(Nenhum)";
                case TipoSituacaoAvisoVencimento.Trabalhando:
                    return "Trabalhando";
                case TipoSituacaoAvisoVencimento.Rescisao:
                    return "Rescisão";
                case TipoSituacaoAvisoVencimento.Ferias:
                    return "Férias";
                case TipoSituacaoAvisoVencimento.FeriasColetivas:
                    return "Férias Coletivas";
                case TipoSituacaoAvisoVencimento.FaltasInjustificadas:
                    return "Faltas Injustificadas";
                case TipoSituacaoAvisoVencimento.FaltasJustificadas:
                    return "Faltas Justificadas";
                // Each Afastamento case is paired with a Reabertura case further down that uses
                // the same wording after a different prefix, so a change to one label usually
                // needs the matching one updated too.
                case TipoSituacaoAvisoVencimento.AfastamentoAcidenteTrabalho:
                    return "Afastamento por Acidente de Trabalho";
                case TipoSituacaoAvisoVencimento.ReaberturaAcidenteTrabalho:
                    return "Reabertura de Acidente de Trabalho";
                case TipoSituacaoAvisoVencimento.AfastamentoAuxilioDoenca:
                    return "Afastamento por Auxílio-doença";
                case TipoSituacaoAvisoVencimento.ReaberturaAuxilioDoenca:
                    return "Reabertura de Auxílio-doença";
                // The maternity-leave members all share one base label and are told apart only by
                // the qualifier in parentheses, for example INSS versus the miscarriage case.
                // Keeping that base text identical lets them group together when sorted.
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeINSS:
                    return "Licença-Maternidade (INSS)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeAborto:
                    return "Licença-Maternidade (Aborto não criminoso)";
                case TipoSituacaoAvisoVencimento.AfastamentoServicoMilitar:
                    return "Afastamento Serviço Militar";
                case TipoSituacaoAvisoVencimento.LicencaSemRemuneracao:
                    return "Licença sem Remuneração";
                case TipoSituacaoAvisoVencimento.LicencaRemuneradaEmpresa:
                    return "Licença Remunerada pela Empresa";
                case TipoSituacaoAvisoVencimento.LicencaMedica:
                    return "Licença Médica";
                case TipoSituacaoAvisoVencimento.SobreavisoProntidao:
                    return "Sobreaviso/Prontidão";
                case TipoSituacaoAvisoVencimento.AvisoPrevioTrabalhado:
                    return "Aviso Prévio Trabalhado";
                // The label adds a qualifier that the member name lacks, so it stays distinct from
                // the two Empregador variants near the end of the switch.
                case TipoSituacaoAvisoVencimento.MandatoSindical:
                    return "Mandato Sindical (Sindicato)";
                case TipoSituacaoAvisoVencimento.MandatoPublico:
                    return "Mandato Público";
                case TipoSituacaoAvisoVencimento.LicencaPaternidade:
                    return "Licença-Paternidade";
                case TipoSituacaoAvisoVencimento.Outros:
                    return "Outros";
                case TipoSituacaoAvisoVencimento.AfastamentoAcidenteTrabalhoTrajeto:
                    return "Afastamento por Acidente de Trabalho (Trajeto)";
                case TipoSituacaoAvisoVencimento.ReaberturaAcidenteTrabalhoTrajeto:
                    return "Reabertura de Acidente de Trabalho (Trajeto)";
                case TipoSituacaoAvisoVencimento.AfastamentoAuxilioDoencaRelacionadaAoTrabalho:
                    return "Afastamento por Doença Relacionada ao Trabalho";
                case TipoSituacaoAvisoVencimento.ReaberturaAuxilioDoencaRelacionadaAoTrabalho:
                    return "Reabertura de Doença Relacionada ao Trabalho";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeAdocaoAte1Ano:
                    return "Licença-Maternidade (adoção criança até 1 ano)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeAdocaoDe1Ate4Anos:
                    return "Licença-Maternidade (adoção criança de 1 a 4 anos)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeAdocaoDe4Ate8Anos:
                    return "Licença-Maternidade (adoção criança de 4 a 8 anos)";
                case TipoSituacaoAvisoVencimento.FaltasAbonadas:
                    return "Faltas Abonadas";
                case TipoSituacaoAvisoVencimento.Suspensao:
                    return "Suspensão";
                case TipoSituacaoAvisoVencimento.AfastamentoTemporarioDiretor:
                    return "Afastamento Temporário Diretor";
                case TipoSituacaoAvisoVencimento.AfastamentoDefinitivoDiretor:
                    return "Afastamento Definitivo Diretor";
                case TipoSituacaoAvisoVencimento.AposentadoriaPorInvalidez:
                    return "Aposentadoria por Invalidez";
                case TipoSituacaoAvisoVencimento.LicencaRemuneradaFerias:
                    return "Licença Remunerada Férias";
                case TipoSituacaoAvisoVencimento.LicencaAcidenteTrabalho:
                    return "Licença Acidente de Trabalho";
                case TipoSituacaoAvisoVencimento.ProrrogacaoLicencaMaternidade:
                    return "Prorrogação Licença-Maternidade";
                case TipoSituacaoAvisoVencimento.HorasExtras:
                    return "Horas Extras";
                // The words in this label are reordered relative to the member name, so a label
                // cannot be rebuilt mechanically from the identifier.
                case TipoSituacaoAvisoVencimento.InternaRadarPonto:
                    return "Radar Ponto (Interna)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeEmpresaCidada:
                    return "Licença-Maternidade Empresa Cidadã";
                case TipoSituacaoAvisoVencimento.AposentadoriaPorInvalidezAcidenteTrabalho:
                    return "Aposentadoria por Invalidez (Acidente do Trabalho)";
                case TipoSituacaoAvisoVencimento.AposentadoriaPorInvalidezDoencaProfissional:
                    return "Aposentadoria por Invalidez (Doença Profissional)";
                case TipoSituacaoAvisoVencimento.Carcere:
                    return "Cárcere";
                case TipoSituacaoAvisoVencimento.ParticipacaoCursoOuQualificacao:
                    return "Participação de Curso ou Programa de Qualificação";
                // The label covers more than the member name suggests, adding a second term after
                // the slash.
                case TipoSituacaoAvisoVencimento.Atrasos:
                    return "Atrasos/Saídas";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeDetentorGuarda:
                    return "Licença-Maternidade (Detentor da Guarda)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeContribuinteIndividual:
                    return "Licença-Maternidade (CI)";
                case TipoSituacaoAvisoVencimento.LicencaPaternidadeEmpresaCidada:
                    return "Licença-Paternidade Empresa Cidadã";
                case TipoSituacaoAvisoVencimento.ProrrogacaoLicencaMaternidadeEmpresa:
                    return "Prorrogação Licença-Maternidade Empresa";
                case TipoSituacaoAvisoVencimento.MovimentacaoBancoDeHoraseSocial:
                    return "Movimentação Banco de Horas eSocial";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeCIAborto:
                    return "Licença-Maternidade (CI - Aborto)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeCIAdocao:
                    return "Licença-Maternidade (CI - Adoção/Guarda)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeMEI:
                    return "Licença-Maternidade (MEI)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeMEIAborto:
                    return "Licença-Maternidade (MEI - Aborto)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeMEIAdocao:
                    return "Licença-Maternidade (MEI - Adoção/Guarda)";
                // As with Atrasos, the label adds a second term after the slash that is not in the
                // member name.
                case TipoSituacaoAvisoVencimento.Quarentena:
                    return "Quarentena/Contrato de Concorrência";
                case TipoSituacaoAvisoVencimento.IntervaloNaoConcedido:
                    return "Intervalo Não Concedido";
                case TipoSituacaoAvisoVencimento.FaltasCompensadas:
                    return "Faltas Compensadas";
                case TipoSituacaoAvisoVencimento.MandatoSindicalEmpregador:
                    return "Mandato Sindical (Empregador)";
                case TipoSituacaoAvisoVencimento.MandatoSindicalEmpregadorSindicato:
                    return "Mandato Sindical (Empregador/Sindicato)";
                case TipoSituacaoAvisoVencimento.FeriasIntermitente:
                    return "Férias (Intermitente)";
                // The label adds a legal reference that the member name lacks. Searching by label
                // text will not find the identifier and vice versa.
                case TipoSituacaoAvisoVencimento.SuspensaoContrato:
                    return "Suspensão Contrato Trabalho - MP 936/2020";
                case TipoSituacaoAvisoVencimento.AdicionalNoturnoBH:
                    return "Adicional Noturno s/ Hora Extra Banco de Horas";
                // The number in the member name also appears in the label, which separates these
                // two cases from the plain LicencaMedica and LicencaAcidenteTrabalho labels above.
                case TipoSituacaoAvisoVencimento.LicencaMedica16120:
                    return "Licença Médica (Parecer SEI nº 16120/2020)";
                case TipoSituacaoAvisoVencimento.LicencaAcidenteTrabalho16120:
                    return "Licença Acid. Trabalho (Parecer SEI nº 16120/2020)";
                case TipoSituacaoAvisoVencimento.SuspensaoContratoQualificacaoMae:
                    return "Suspensão do Contrato de Trabalho - Qualificação Profissional Mãe";
                case TipoSituacaoAvisoVencimento.SuspensaoContratoQualificacaoPais:
                    return "Suspensão do Contrato de Trabalho - Qualificação Profissional Pais";
                // These three members share a suffix in their names, and their labels share one
                // trailing reference in parentheses, differing only by CI and MEI after the base
                // text.
                case TipoSituacaoAvisoVencimento.LicencaMaternidade15156:
                    return "Licença Maternidade (Prorrog. Lei 15.156/2025)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeCI15156:
                    return "Licença Maternidade CI (Prorrog. Lei 15.156/2025)";
                case TipoSituacaoAvisoVencimento.LicencaMaternidadeMEI15156:
                    return "Licença Maternidade MEI (Prorrog. Lei 15.156/2025)";
                case TipoSituacaoAvisoVencimento.SuspensaoContratualRTRescInd:
                    return "Suspensão Contratual - Reclamatória Trabalhista Rescisão Indireta";
                case TipoSituacaoAvisoVencimento.SuspensaoContratualFaltaGrave:
                    return "Suspensão Contratual por Inquérito de Falta Grave";
                // Fallback for a member with no case, or for a value cast from a number outside
                // the declared members. ToString gives the member name in the first case and the
                // bare number as text in the second, so the result is never empty.
                default:
                    return tipoSituacao.ToString();
            }
        }
    }

    /// <summary>
    /// Flat data record for one absence entry. DepartamentoCard and FilialCard are nested objects,
    /// and every other field is a scalar or a string.
    /// </summary>
    public class AfastamentoCard
    {
        public DateTime Data { get; set; }
        public string Empregado { get; set; }
        /// <summary>
        /// Nullable, so an entry can carry the Empregado name without a numeric id.
        /// </summary>
        public uint? IdEmpregado { get; set; }
        public DepartamentoCard Departamento { get; set; }
        public string CentroCusto { get; set; }
        public TipoSituacaoAvisoVencimento TipoSituacao { get; set; }
        /// <summary>
        /// Has no setter, so the text cannot be assigned on its own. It is recomputed from
        /// TipoSituacao on each read, for example Ferias reads as "Férias".
        /// </summary>
        public string Situacao
        {
            get
            {
                return TipoSituacao.GetDescricao();
            }
        }
        public bool TemPermissao { get; set; }
        public string TipoVencimento { get; set; }
        public FilialCard Filial { get; set; }
        public string Codigo { get; set; }
    }
}
