/*
 * Plain container with public fields and no logic: seven text fields, with dates held as strings,
 * and three unsigned counters, filled and read elsewhere.
 */
namespace API.CM.Cotacao
{
    public class CardConteudoSimplificadoCLI
    {
        public string Requisitante;
        public string CotacaoNro;
        public string SolicitacaoNro;
        public string DataCotacao;
        public string DataNecessidade;
        public string DataLimite;
        public string Departamento;
        public string Classificacao;
        public uint RespostasDadas;
        public uint RespostasTotais;
        public uint StatusCotacao;
        public CardConteudoSimplificadoCLI() { }
    }
}
