/*
 * Names an executable and a screen, with a list of string arguments.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosExecutavel
    {
        public string Executavel { get; set; }
        public string NomeTela { get; set; }
        public List<string> Argumentos { get; set; }
    }
}
