/*
 * Carries a uint ID plus base_dados, razao_social and versao_base strings, all settable.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosDataBase
    {
        public DadosDataBase() { }

        /// <summary>
        /// Fills only ID and base_dados; the other two strings stay null.
        /// </summary>
        public DadosDataBase(uint ID, string base_dados)
        {
            this.ID = ID;
            this.base_dados = base_dados;
        }
 
        public uint ID { get; set; }

        public string base_dados { get; set; }
        public string razao_social { get; set; }
        public string versao_base { get; set; }
    }
}
