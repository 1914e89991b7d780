/*
 * Carries Username, Password, the Supervisor flag and a Ponteiro that defaults to 0.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosUsuarioLogin
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public uint Ponteiro { get; set; } = 0;
        public bool Supervisor { get; set; }
    }
}
