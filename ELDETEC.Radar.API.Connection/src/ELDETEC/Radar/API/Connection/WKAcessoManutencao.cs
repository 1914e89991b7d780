namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Manutencao area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoManutencao
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoManutencao(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioManutencao GetDominioManutencao()
        {
            return new DominioManutencao(_baseParaRotinas);
        }
    }
}
