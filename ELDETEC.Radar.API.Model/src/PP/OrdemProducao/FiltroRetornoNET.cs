namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    // Armazena as informações para se efetuar o filtro, dados que retornou da WKBinary
    public class FiltroRetornoNET : FiltroNET
    {
        /// <summary>
        /// Starts as an empty instance, so the returned filter always carries a product code
        /// object.
        /// </summary>
        public DadosCodigoProduto CodigoProduto { get; set; } = new DadosCodigoProduto();
    }
}
