/*
 * Lists employee-record sections subject to permission, each as a pair. The even value names the
 * section and the next odd value its Consultar variant, whose EnumDescricao is the same text plus
 * " - Consultar". So for any section n, n + 1 is its Consultar member, and n & ~1 maps either
 * member back to the section; for example, SalariosConsultar 15 & ~1 gives 14, Salarios. The
 * values run without gaps from 0 to 41, 21 pairs in all. Without a [Flags] attribute, members are
 * single values rather than bits meant for combining.
 */
namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public enum TipoPermissaoFuncionario
    {
        /// <summary>
        /// Zero is also the default of an unset field, and here that means the DadosPessoais
        /// section, not the absence of a permission.
        /// </summary>
        [EnumDescricao("Dados Pessoais")]
        DadosPessoais = 0,
        [EnumDescricao("Dados Pessoais - Consultar")]
        DadosPessoaisConsultar = 1,
        [EnumDescricao("Documentos")]
        Documentos = 2,
        [EnumDescricao("Documentos - Consultar")]
        DocumentosConsultar = 3,
        [EnumDescricao("Estrangeiro")]
        Estrangeiro = 4,
        [EnumDescricao("Estrangeiro - Consultar")]
        EstrangeiroConsultar = 5,
        [EnumDescricao("Complementos")]
        Complementos = 6,
        [EnumDescricao("Complementos - Consultar")]
        ComplementosConsultar = 7,
        [EnumDescricao("Estagiário")]
        Estagiario = 8,
        [EnumDescricao("Estagiário - Consultar")]
        EstagiarioConsultar = 9,
        [EnumDescricao("Dependentes")]
        Dependentes = 10,
        [EnumDescricao("Dependentes - Consultar")]
        DependentesConsultar = 11,
        [EnumDescricao("Dados Bancários")]
        DadosBancarios = 12,
        [EnumDescricao("Dados Bancários - Consultar")]
        DadosBancariosConsultar = 13,
        [EnumDescricao("Salários")]
        Salarios = 14,
        [EnumDescricao("Salários - Consultar")]
        SalariosConsultar = 15,
        [EnumDescricao("Endereço")]
        Endereco = 16,
        [EnumDescricao("Endereço - Consultar")]
        EnderecoConsultar = 17,
        [EnumDescricao("Contrato")]
        Contrato = 18,
        [EnumDescricao("Contrato - Consultar")]
        ContratoConsultar = 19,
        [EnumDescricao("Temporário")]
        Temporario = 20,
        [EnumDescricao("Temporário - Consultar")]
        TemporarioConsultar = 21,
        [EnumDescricao("Observação")]
        Observacao = 22,
        [EnumDescricao("Observação - Consultar")]
        ObservacaoConsultar = 23,
        [EnumDescricao("Adicionais")]
        Adicionais = 24,
        [EnumDescricao("Adicionais - Consultar")]
        AdicionaisConsultar = 25,
        [EnumDescricao("Estabilidades")]
        Estabilidades = 26,
        [EnumDescricao("Estabilidades - Consultar")]
        EstabilidadesConsultar = 27,
        [EnumDescricao("Benefícios")]
        Beneficios = 28,
        [EnumDescricao("Benefícios - Consultar")]
        BeneficiosConsultar = 29,
        [EnumDescricao("Web")]
        Web = 30,
        [EnumDescricao("Web - Consultar")]
        WebConsultar = 31,
        [EnumDescricao("Ponto")]
        Ponto = 32,
        [EnumDescricao("Ponto - Consultar")]
        PontoConsultar = 33,
        [EnumDescricao("Info Plus")]
        InfoPlus = 34,
        [EnumDescricao("Info Plus - Consultar")]
        InfoPlusConsultar = 35,
        [EnumDescricao("Cedido")]
        Cedido = 36,
        [EnumDescricao("Cedido - Consultar")]
        CedidoConsultar = 37,
        [EnumDescricao("IRRF Simplificado")]
        IRRFSimplificado = 38,
        [EnumDescricao("IRRF Simplificado - Consultar")]
        IRRFSimplificadoConsultar = 39,
        [EnumDescricao("Aprendiz")]
        Aprendiz = 40,
        /// <summary>
        /// A new section has to be added as another pair, taking 42 and 43, to keep the even/odd
        /// rule.
        /// </summary>
        [EnumDescricao("Aprendiz - Consultar")]
        AprendizConsultar = 41
    }
}
