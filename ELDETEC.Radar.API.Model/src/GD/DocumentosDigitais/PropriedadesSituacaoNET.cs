/*
 * Wraps the list of status options with their labels.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class PropriedadesSituacaoNET
    {
        public List<ConteudoPropriedadesSituacaoNET> dados { get; set; }
    }
}
