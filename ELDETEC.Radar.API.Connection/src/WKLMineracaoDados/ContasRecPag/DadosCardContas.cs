namespace WKLMineracaoDados.ContasRecPag
{
    /// <summary>
    /// Valor is already text here, unlike the Int64 in DadosTitulo.
    /// </summary>
    public class DadosCardContas
    {
        public string Valor;
        public string DataDoTitulo;
        public string Origem;
        public bool Vencido;
        public bool Previsao;

        public DadosCardContas() { }
    }
}
