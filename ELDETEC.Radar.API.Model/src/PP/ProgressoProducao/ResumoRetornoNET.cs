/*
 * Carries initial, final and current date strings plus a summary string, each named with the
 * param_ prefix.
 */
using System;

namespace ELDETEC.Radar.API.Model.PP.ProgressoProducao
{
    public class ResumoRetornoNET
    {
        public String param_dmaInicial { get; set; }
        public String param_dmaFinal { get; set; }
        public String param_dmaAtual { get; set; }
        public String param_resumo { get; set; }
    }
}
