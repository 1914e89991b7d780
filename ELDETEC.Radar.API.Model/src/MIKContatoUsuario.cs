/*
 * Pairs an integer TipoContato code with its Contato string.
 */
namespace ELDETEC.Radar.API.Model
{
    public class MIKContatoUsuario
    {
        public int TipoContato { get; set; }
        public string Contato { get; set; }
    }
}
