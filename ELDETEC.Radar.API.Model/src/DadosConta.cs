namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Refers to an account by a uint pointer together with its TipoCadastroConta kind.
    /// </summary>
    public class DadosConta
    {
        public uint PonteiroConta { get; set; }
        public TipoCadastroConta Tipo { get; set; }
    }
}
