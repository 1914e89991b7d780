/*
 * Holds a Component name with its TypeMenu kind, a string array of Args and a TypeLock value,
 * keyed by an integer Id.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosAtalhoRadar
    {
        public int Id { get; set; }
        public string Component { get; set; }
        public TypeMenu Type { get; set; }
        public string[] Args { get; set; }
        public TypeLock accessLock { get; set; }
    }
}
