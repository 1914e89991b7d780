/*
 * Carries one settable boolean flag, exibirGrafico, as a plain data model.
 */
namespace ELDETEC.Radar.API.Model.Cards.Comercial
{
    public class GraficoExibicao
    {
        public bool exibirGrafico { get; set; }
    }
}
