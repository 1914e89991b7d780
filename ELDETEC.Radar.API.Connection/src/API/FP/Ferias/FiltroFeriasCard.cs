using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ELDETEC.Radar.API.Model;
using WKLMineracaoDados;
using ELDETEC.Radar.API.Model.FP.Ferias;

namespace API.FP.Ferias
{
    /// <summary>
    /// Both lists start empty; the other members are left at their defaults.
    /// </summary>
    public class FiltroFeriasCard
    {
		public FiltroTipoPeriodoCard Periodo;			//Perído selecionado para realizar a pesquisa
		public DateTime PeriodoInicial;				//Se a seleção foi "Informar período", traz a data inicial do período informado 
		public DateTime PeriodoFinal;				//Se a seleção foi "Informar período", traz a data final do período informado 
		public FiltroTipoLocalTrabalhoCard TipoLocalTrabalho;	//Local de trabalho selecionado para realizar a pesquisa
		public TipoSituacaoCard TipoSituacao;				//Situação que está sendo usada para pesquisa
		public List<DepartamentoCard> Departamentos;			//Departamento que está sendo usada para pesquisa
		public List<CentroCustoCard> CentroCustos;	//Centro de custo que está sendo usada para pesquisa
		public FiltroFeriasCard()
		{
			Departamentos = new List<DepartamentoCard>();
			CentroCustos = new List<CentroCustoCard>();
		}

		/// <summary>
		/// False only when both dates equal DateTime.MinValue and both lists are null or empty;
		/// Periodo, TipoLocalTrabalho and TipoSituacao are not checked, so a filter holding only
		/// those counts as empty.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool TemDados()
		{
			if (((PeriodoInicial == DateTime.MinValue) &&
				(PeriodoFinal == DateTime.MinValue))&&
				((Departamentos == null ||  Departamentos.Count == 0)&&
				(CentroCustos == null  || CentroCustos.Count == 0)))
				return false;

			return true;
		}
	}

}
