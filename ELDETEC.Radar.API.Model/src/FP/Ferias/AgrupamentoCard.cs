/*
 * Data object pairing a date with a list of work-location cards.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.FP.Ferias;

public class AgrupamentoCard : CardBaseNET
{
    public DateTime Data { get; set; }
    public List<LocalTrabalhoCard> LocalTrabalho { get; set; }
}
