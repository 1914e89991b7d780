/*
 * Containers for grouped due-date items. AgruparPorDataETipo returns AgrupamentoPorData entries,
 * one per day (DateTime.MinValue for undated ones), and each entry holds
 * AgrupamentoPorTipoDescricao groups of Vencimentos that share type and description.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public class AgrupamentoCard
    {
        public DateTime Data { get; set; }        
        public string TipoDescricao { get; set; }
        public List<Vencimentos> Vencimentos { get; set; }
    }

    public class AgrupamentoPorData
    {
        public DateTime Data { get; set; }                
        public List<AgrupamentoPorTipoDescricao> Agrupamentos { get; set; }        
    }

    public class AgrupamentoPorTipoDescricao
    {
        public string TipoDescricao { get; set; }
        public DateTime Data { get; set; }
        /// <summary>
        /// Drawn from the same counter as the item Ids, so group and item Ids do not collide within
        /// one call.
        /// </summary>
        public int Id { get; set; }
        public string TipoVencimento { get; set; }
        public bool TemPermissao { get; set; }
        public List<Vencimentos> Vencimentos { get; set; }
    }
}
