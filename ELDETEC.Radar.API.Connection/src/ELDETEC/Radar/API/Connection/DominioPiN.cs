using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Connection
{
	using System.Linq;
	using System.Net;
	using WKBancoDados;

	public class DominioPiN : DominioEmpresarialBase
	{
    	public enum TipoOrdenacao
		{
    		Nenhum = 0,
    		Ascendente = 1,
    		Descendente = 2
		};

		public DominioPiN(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
		{
		}

		// The filter options: the value of an option is its index (0: any).
		private static readonly string[] Situacoes = { "Todas", "Pendente", "Em andamento", "Concluída" };
		private static readonly string[] Gravidades = { "Todas", "Baixa", "Média", "Alta", "Crítica" };
		private const ushort Concluida = 3;

		/// <summary>
		/// The PiN addressed to the user, each with the days and hours it is overdue (none once
		/// concluded), ordered by due date; an unknown situation or severity is a BadRequest.
		/// </summary>
		public HttpStatusCode BuscaInformacoesCardPiN(Model.DadosCardFiltroPiN filtro, ref List<Model.DadosCardPiN> pins)
		{
			if (filtro.FiltroSituacao < 0 || filtro.FiltroSituacao >= Situacoes.Length || filtro.FiltroGravidade < 0 || filtro.FiltroGravidade >= Gravidades.Length)
				return HttpStatusCode.BadRequest;

			DateTime agora = DateTime.Now;
			IEnumerable<RegistroPiN> linhas = BuscaPiNsUsuario()
				.Where(p => (filtro.FiltroSituacao == 0 || p.Situacao == filtro.FiltroSituacao) && (filtro.FiltroGravidade == 0 || p.Gravidade == filtro.FiltroGravidade));
			if (filtro.Ordenacao == Model.TipoOrdenacao.Ascendente)
				linhas = linhas.OrderBy(p => p.Previsao);
			else if (filtro.Ordenacao == Model.TipoOrdenacao.Descendente)
				linhas = linhas.OrderByDescending(p => p.Previsao);

			foreach (RegistroPiN pin in linhas)
			{
				TimeSpan atraso = pin.Situacao != Concluida && agora > pin.Previsao ? agora - pin.Previsao : TimeSpan.Zero;
				pins.Add(new Model.DadosCardPiN
				{
					Assunto = pin.Assunto,
					Situacao = pin.Situacao < Situacoes.Length ? Situacoes[pin.Situacao] : "",
					Gravidade = pin.Gravidade < Gravidades.Length ? Gravidades[pin.Gravidade] : "",
					Origem = pin.Origem,
					OrigemPiN = pin.OrigemPiN,
					DiasAtrasoVencimento = atraso.Days,
					HorasAtrasoVencimento = atraso.Hours,
					Descricao = pin.Descricao,
					DescricaoOrigem = pin.DescricaoOrigem
				});
			}
			return HttpStatusCode.OK;
		}

		/// <summary>
		/// The PiN of table PiN addressed to the logged-in user.
		/// </summary>
		public List<RegistroPiN> BuscaPiNsUsuario()
		{
			uint usuario = _baseParaRotinas.GetPonteiroUsuario();
			return BancoDados.Le<RegistroPiN>(_baseParaRotinas.GetEmpresa(), "PiN").Where(p => p.Destinatario == usuario).ToList();
		}

		/// <summary>
		/// The default filter: pending PiN of any severity, the first due first.
		/// </summary>
		public void BuscaFiltroPiN(ref Model.DadosCardFiltroPiN filtro)
		{
			filtro.FiltroSituacao = 1;
			filtro.FiltroGravidade = 0;
			filtro.Ordenacao = Model.TipoOrdenacao.Ascendente;
		}

		public void BuscaInformacoesFiltroSituacoes(ref List<Model.DadosCardFiltroOpcoesPiN> opcoes)
		{
			for (int i = 0; i < Situacoes.Length; i++)
				opcoes.Add(new Model.DadosCardFiltroOpcoesPiN(Situacoes[i], i));
		}

		public void BuscaInformacoesFiltroGravidade(ref List<Model.DadosCardFiltroOpcoesPiN> opcoes)
		{
			for (int i = 0; i < Gravidades.Length; i++)
				opcoes.Add(new Model.DadosCardFiltroOpcoesPiN(Gravidades[i], i));
		}

		/// <summary>
		/// Pending (not concluded) PiN of the user, counted per origin.
		/// </summary>
		public List<Model.DadosCardEmpresaAcao> ContaPendentesPorOrigem()
		{
			return BuscaPiNsUsuario().Where(p => p.Situacao != Concluida).GroupBy(p => p.Origem)
				.Select(g => new Model.DadosCardEmpresaAcao("PiN pendentes", g.Key, g.Count())).ToList();
		}
	};

};
