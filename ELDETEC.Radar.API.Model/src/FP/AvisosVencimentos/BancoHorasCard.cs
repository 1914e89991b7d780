/*
 * Holds one BancoHoras entry: a date, a clause date with an optional CodigoClausula, an optional
 * IdSindicato, a permission flag and two text fields.
 */
using System;


namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public class BancoHorasCard  
    {
        public DateTime Data { get; set; }

        public DateTime DataClausula { get; set; }

        public int? CodigoClausula { get; set; }

        public ushort? IdSindicato { get; set; }
        
        public bool TemPermissao { get; set; }

        public string TipoVencimento { get; set; }

        public string Descricao { get; set; }


    }
}
