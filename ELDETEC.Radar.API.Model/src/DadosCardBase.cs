namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe generica..
    /// </summary>
    public class DadosCardBase
    {
        /// <summary>
        /// Default: 1 ->DRE; 2 -> DFC; 3 -> DMPL; 4 -> Variacao Mensal
        /// </summary>
        public uint TipoCard { get; set; }
    }
}
