/*
 * Pairs an option description with an integer value, both required through the only constructor.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosCardFiltroOpcoesPiN
    {
        public DadosCardFiltroOpcoesPiN(string desc, int val)
        {
            Descricao = desc;
            Valor = val;
        }

        public string Descricao { get; set; }
        public int Valor { get; set; }
    }
}
