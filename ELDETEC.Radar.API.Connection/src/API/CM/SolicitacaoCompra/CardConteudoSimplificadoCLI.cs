namespace API.CM.SolicitacaoCompra
{
    /// <summary>
    /// One request row; Data is text and StatusSolicitacao is unsigned.
    /// </summary>
    public class CardConteudoSimplificadoCLI
    {
        public string Requisitante;
        public string SolicitacaoNro;
        public string Departamento;
        public string Data;
        public string Classificacao;
        public uint StatusSolicitacao;
        public CardConteudoSimplificadoCLI() { }
    }
}
