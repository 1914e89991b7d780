/*
 * Appends one usage record per call to a table of the company database. Each public method only
 * names its table and hands its data to Grava, which stamps the record with the user and session
 * of the token and the current date and time.
 */
using System;
using System.Collections.Generic;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados;


namespace ELDETEC.Radar.API.Connection
{
	/// <summary>
	/// Usage records, appended to tables Analytics* of the company database.
	/// </summary>
	public class DominioAnalytics : DominioCoreBase
	{
		public DominioAnalytics(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
		{
			
		}

		public void GravaColetaMenu(DadosAnalyticsMenu dadosAnalytics)
		{
			Grava("AnalyticsMenu", dadosAnalytics);
		}

		public void GravaEvento(DadosAnalyticsEvento dadosAnalyticsEvento)
		{
			Grava("AnalyticsEvento", dadosAnalyticsEvento);
		}

		public void GravaColetaHardware(DadosAnalyticsHardware dadosAnalyticsHardware)
		{
			Grava("AnalyticsHardware", dadosAnalyticsHardware);
		}

		public void GravaOportunidadeVenda(DadosAnalyticsOportunidadeVenda dadosAnalyticsOportunidadeVenda)
		{
			Grava("AnalyticsOportunidadeVenda", dadosAnalyticsOportunidadeVenda);
		}

		private void Grava<T>(string tabela, T dados)
		{
			string baseDados = _baseParaRotinas.GetEmpresa();
			// The clock is read once so that Data and Hora come from the same instant; Hora packs
			// the time as hhmmss, so 14:05:09 gives 140509.
			DateTime agora = DateTime.Now;
			// The whole table is read here and written back with the new record appended at its
			// end.
			List<RegistroAnalytics<T>> registros = BancoDados.Le<RegistroAnalytics<T>>(baseDados, tabela);
			registros.Add(new RegistroAnalytics<T>
			{
				Usuario = _baseParaRotinas.GetPonteiroUsuario(),
				Sessao = _baseParaRotinas.GetSessao(),
				Data = BancoDados.DataParaUInt32(agora),
				Hora = (uint)(agora.Hour * 10000 + agora.Minute * 100 + agora.Second),
				Dados = dados
			});
			BancoDados.Grava(baseDados, tabela, registros);
		}
	}
}
