/*
 * Carries RadarUserID, Nome and a Contatos list of MIKContatoUsuario entries, which stays null
 * until assigned.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class MIKUsuario
    {
        public int RadarUserID { get; set; }
        public string Nome { get; set; }
        public List<MIKContatoUsuario> Contatos { get; set; }
    }
}
