/*
 * Base class that gives each card payload deriving from it a uint TipoCard value.
 */
namespace ELDETEC.Radar.API.Model
{
    public class CardBaseNET
    {
        public uint TipoCard { get; set; }        
    }
}
