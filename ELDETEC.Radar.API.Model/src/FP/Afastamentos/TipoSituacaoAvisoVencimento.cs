/*
 * Lists the situations an employee can be in for expiry notices: working, dismissed, and each kind
 * of leave, absence or suspension. Each member carries a Portuguese display text through
 * EnumDescricao. Every member has an explicit number, so declaration order carries no meaning;
 * only the numbers matter when a value is converted to or from an integer. The values run without
 * gaps from 0 to 72, except Afastamento, which is 100. Renumbering a member makes any integer
 * already holding the old number resolve to a different situation.
 */
namespace ELDETEC.Radar.API.Model.FP.Afastamentos
{
    public enum TipoSituacaoAvisoVencimento
    {
        /// <summary>
        /// Zero, and so the value of any field of this type that was never assigned.
        /// </summary>
        [EnumDescricao("(Nenhum)")]
        Nenhum = 0,
        /// <summary>
        /// Numbered 100 though declared second, it matches the header numbers of the hundred-block
        /// pattern in the card enums (200 Legais, 300 ContratoTrabalho, up to 1100) and stays clear
        /// of the 1–72 codes.
        /// </summary>
        [EnumDescricao("Afastamento")]
        Afastamento = 100,
        /// <summary>
        /// Declaration order and numbering differ from here on, which does no harm only because
        /// every member sets its number explicitly.
        /// </summary>
        [EnumDescricao("Trabalhando")]
        Trabalhando = 1,
        [EnumDescricao("Rescisão")]
        Rescisao = 2,
        [EnumDescricao("Férias")]
        Ferias = 3,
        [EnumDescricao("Férias Coletivas")]
        FeriasColetivas = 4,
        [EnumDescricao("Faltas Injustificadas")]
        FaltasInjustificadas = 5,
        [EnumDescricao("Faltas Justificadas")]
        FaltasJustificadas = 6,
        /// <summary>
        /// Afastamento and Reabertura come in pairs (7/8, 9/10, 23/24 and 25/26), so the start of a
        /// leave and its reopening carry separate codes.
        /// </summary>
        [EnumDescricao("Afastamento por Acidente de Trabalho")]
        AfastamentoAcidenteTrabalho = 7,
        [EnumDescricao("Reabertura de Acidente de Trabalho")]
        ReaberturaAcidenteTrabalho = 8,
        [EnumDescricao("Afastamento por Auxílio-doença")]
        AfastamentoAuxilioDoenca = 9,
        [EnumDescricao("Reabertura de Auxílio-doença")]
        ReaberturaAuxilioDoenca = 10,
        /// <summary>
        /// Maternity-leave codes are scattered (11, 12, 27–29, 37, 40, 46, 47, 49, 51–55, 68–70),
        /// so a numeric range test would miss some of them.
        /// </summary>
        [EnumDescricao("Licença-Maternidade (INSS)")]
        LicencaMaternidadeINSS = 11,
        [EnumDescricao("Licença-Maternidade (Aborto não criminoso)")]
        LicencaMaternidadeAborto = 12,
        [EnumDescricao("Afastamento Serviço Militar")]
        AfastamentoServicoMilitar = 13,
        [EnumDescricao("Licença sem Remuneração")]
        LicencaSemRemuneracao = 14,
        [EnumDescricao("Licença Remunerada pela Empresa")]
        LicencaRemuneradaEmpresa = 15,
        [EnumDescricao("Licença Médica")]
        LicencaMedica = 16,
        [EnumDescricao("Sobreaviso/Prontidão")]
        SobreavisoProntidao = 17,
        [EnumDescricao("Aviso Prévio Trabalhado")]
        AvisoPrevioTrabalhado = 18,
        /// <summary>
        /// Union-side variant; the employer and combined variants are 59 and 60, far from this
        /// member.
        /// </summary>
        [EnumDescricao("Mandato Sindical (Sindicato)")]
        MandatoSindical = 19,
        [EnumDescricao("Mandato Público")]
        MandatoPublico = 20,
        [EnumDescricao("Licença-Paternidade")]
        LicencaPaternidade = 21,
        [EnumDescricao("Outros")]
        Outros = 22,
        [EnumDescricao("Afastamento por Acidente de Trabalho (Trajeto)")]
        AfastamentoAcidenteTrabalhoTrajeto = 23,
        [EnumDescricao("Reabertura de Acidente de Trabalho (Trajeto)")]
        ReaberturaAcidenteTrabalhoTrajeto = 24,
        [EnumDescricao("Afastamento por Doença Relacionada ao Trabalho")]
        AfastamentoAuxilioDoencaRelacionadaAoTrabalho = 25,
        [EnumDescricao("Reabertura de Doença Relacionada ao Trabalho")]
        ReaberturaAuxilioDoencaRelacionadaAoTrabalho = 26,
        [EnumDescricao("Licença-Maternidade (adoção criança até 1 ano)")]
        LicencaMaternidadeAdocaoAte1Ano = 27,
        [EnumDescricao("Licença-Maternidade (adoção criança de 1 a 4 anos)")]
        LicencaMaternidadeAdocaoDe1Ate4Anos = 28,
        [EnumDescricao("Licença-Maternidade (adoção criança de 4 a 8 anos)")]
        LicencaMaternidadeAdocaoDe4Ate8Anos = 29,
        [EnumDescricao("Faltas Abonadas")]
        FaltasAbonadas = 30,
        [EnumDescricao("Suspensão")]
        Suspensao = 31,
        [EnumDescricao("Afastamento Temporário Diretor")]
        AfastamentoTemporarioDiretor = 32,
        [EnumDescricao("Afastamento Definitivo Diretor")]
        AfastamentoDefinitivoDiretor = 33,
        [EnumDescricao("Aposentadoria por Invalidez")]
        AposentadoriaPorInvalidez = 34,
        [EnumDescricao("Licença Remunerada Férias")]
        LicencaRemuneradaFerias = 35,
        [EnumDescricao("Licença Acidente de Trabalho")]
        LicencaAcidenteTrabalho = 36,
        [EnumDescricao("Prorrogação Licença-Maternidade")]
        ProrrogacaoLicencaMaternidade = 37,
        /// <summary>
        /// Not every code is an absence: 38, 50, 57 and 63 concern overtime, the hours bank or
        /// breaks, as their display texts show.
        /// </summary>
        [EnumDescricao("Horas Extras")]
        HorasExtras = 38,
        [EnumDescricao("Radar Ponto (Interna)")]
        InternaRadarPonto = 39,
        [EnumDescricao("Licença-Maternidade Empresa Cidadã")]
        LicencaMaternidadeEmpresaCidada = 40,
        [EnumDescricao("Aposentadoria por Invalidez (Acidente do Trabalho)")]
        AposentadoriaPorInvalidezAcidenteTrabalho = 41,
        [EnumDescricao("Aposentadoria por Invalidez (Doença Profissional)")]
        AposentadoriaPorInvalidezDoencaProfissional = 42,
        [EnumDescricao("Cárcere")]
        Carcere = 43,
        [EnumDescricao("Participação de Curso ou Programa de Qualificação")]
        ParticipacaoCursoOuQualificacao = 44,
        /// <summary>
        /// The display text covers early departures as well, which the name alone does not.
        /// </summary>
        [EnumDescricao("Atrasos/Saídas")]
        Atrasos = 45,
        [EnumDescricao("Licença-Maternidade (Detentor da Guarda)")]
        LicencaMaternidadeDetentorGuarda = 46,
        [EnumDescricao("Licença-Maternidade (CI)")]
        LicencaMaternidadeContribuinteIndividual = 47,
        [EnumDescricao("Licença-Paternidade Empresa Cidadã")]
        LicencaPaternidadeEmpresaCidada = 48,
        [EnumDescricao("Prorrogação Licença-Maternidade Empresa")]
        ProrrogacaoLicencaMaternidadeEmpresa = 49,
        [EnumDescricao("Movimentação Banco de Horas eSocial")]
        MovimentacaoBancoDeHoraseSocial = 50,
        [EnumDescricao("Licença-Maternidade (CI - Aborto)")]
        LicencaMaternidadeCIAborto = 51,
        [EnumDescricao("Licença-Maternidade (CI - Adoção/Guarda)")]
        LicencaMaternidadeCIAdocao = 52,
        [EnumDescricao("Licença-Maternidade (MEI)")]
        LicencaMaternidadeMEI = 53,
        [EnumDescricao("Licença-Maternidade (MEI - Aborto)")]
        LicencaMaternidadeMEIAborto = 54,
        [EnumDescricao("Licença-Maternidade (MEI - Adoção/Guarda)")]
        LicencaMaternidadeMEIAdocao = 55,
        [EnumDescricao("Quarentena/Contrato de Concorrência")]
        Quarentena = 56,
        [EnumDescricao("Intervalo Não Concedido")]
        IntervaloNaoConcedido = 57,
        [EnumDescricao("Faltas Compensadas")]
        FaltasCompensadas = 58,
        [EnumDescricao("Mandato Sindical (Empregador)")]
        MandatoSindicalEmpregador = 59,
        [EnumDescricao("Mandato Sindical (Empregador/Sindicato)")]
        MandatoSindicalEmpregadorSindicato = 60,
        [EnumDescricao("Férias (Intermitente)")]
        FeriasIntermitente = 61,
        /// <summary>
        /// One of several suspension codes, alongside 31, 66, 67, 71 and 72; its text ties it to a
        /// specific legal measure.
        /// </summary>
        [EnumDescricao("Suspensão Contrato Trabalho - MP 936/2020")]
        SuspensaoContrato = 62,
        [EnumDescricao("Adicional Noturno s/ Hora Extra Banco de Horas")]
        AdicionalNoturnoBH = 63,
        /// <summary>
        /// 64 and 65 repeat LicencaMedica (16) and LicencaAcidenteTrabalho (36) as separate codes
        /// whose texts cite an official opinion, so a check for one value misses its twin.
        /// </summary>
        [EnumDescricao("Licença Médica (Parecer SEI nº 16120/2020)")]
        LicencaMedica16120 = 64,
        [EnumDescricao("Licença Acid. Trabalho (Parecer SEI nº 16120/2020)")]
        LicencaAcidenteTrabalho16120 = 65,
        [EnumDescricao("Suspensão do Contrato de Trabalho - Qualificação Profissional Mãe")]
        SuspensaoContratoQualificacaoMae = 66,
        [EnumDescricao("Suspensão do Contrato de Trabalho - Qualificação Profissional Pais")]
        SuspensaoContratoQualificacaoPais = 67,
        /// <summary>
        /// 68–70 extend maternity leave for the plain, CI and MEI cases, following 11, 47 and 53.
        /// </summary>
        [EnumDescricao("Licença Maternidade (Prorrog. Lei 15.156/2025)")]
        LicencaMaternidade15156 = 68,
        [EnumDescricao("Licença Maternidade CI (Prorrog. Lei 15.156/2025)")]
        LicencaMaternidadeCI15156 = 69,
        [EnumDescricao("Licença Maternidade MEI (Prorrog. Lei 15.156/2025)")]
        LicencaMaternidadeMEI15156 = 70,
        [EnumDescricao("Suspensão Contratual - Reclamatória Trabalhista Rescisão Indireta")]
        SuspensaoContratualRTRescInd = 71,
        /// <summary>
        /// A member appended after this one without an explicit number would get 73 from the
        /// language's implicit numbering.
        /// </summary>
        [EnumDescricao("Suspensão Contratual por Inquérito de Falta Grave")]
        SuspensaoContratualFaltaGrave = 72
    }
}
