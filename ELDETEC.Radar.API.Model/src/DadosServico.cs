/*
 * Refers to a service by one uint pointer and its TipoCadastroProdutoServico kind.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosServico
    {
        public uint Ponteiro { get; set; }
        public TipoCadastroProdutoServico Tipo { get; set; }
    }
}
