/*
 * Holds one VigenciaConvencoesColetivas entry: a date, NomeSindicato with an optional IdSindicato,
 * a permission flag and a TipoVencimento text.
 */
using System;

namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public class VigenciaConvencoesColetivasCard
    {
        public DateTime Data { get; set; }
        public string NomeSindicato { get; set; }
        public ushort? IdSindicato { get; set; }
        public bool TemPermissao { get; set; }
        public string TipoVencimento { get; set; }
    }
}
