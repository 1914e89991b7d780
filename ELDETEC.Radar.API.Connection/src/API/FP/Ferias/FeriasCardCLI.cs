using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WKLMineracaoDados;
using ELDETEC.Radar.API.Model.FP.Ferias;

namespace API.FP.Ferias
{
    /// <summary>
    /// Id is a ushort, so values range from 0 to 65535; the same holds for CentroCustoCard and
    /// DepartamentoCard.
    /// </summary>
    public class FilialCard
    {
        public ushort Id;		        //Identificador do cadastro da tabela "pfilial";
		public string Nome;		        //Nome do cadastro da tabela "pfilial";
	}

	public class CentroCustoCard
	{
        public ushort Id;		        //Identificador do cadastro da tabela "pccusto";
		public string Codigo;		    //Código do cadastro da tabela "pccusto";
		public string Classificacao;	//Classificação do cadastro da tabela "pccusto";
		public string Nome;		        //Nome do cadastro da tabela "pccusto";
		public bool Inativo;		    //Cadastro inativo (motivo da alteração "optante pelo Simples Nacional");
		public DateTime Historico;		//Data da alteração (motivo "optante pelo Simples Nacional");
	}

	public class DepartamentoCard
	{
        public ushort Id;		        //Identificador do cadastro da tabela "pdepart";
		public string Codigo;		    //Código do cadastro da tabela "pdepart";
		public string Classificacao;	//Classificação do cadastro da tabela "pdepart";
		public string Descricao;	    //Descrição do cadastro da tabela "pdepart";
		public bool Inativo;		    //Cadastro inativo (motivo da alteração "optante pelo Simples Nacional");
	}

	/// <summary>
	/// Links one employee to where they work. Only Funcionario is created by the constructor;
	/// Filial, Departamento, CentroCusto and TipoSituacaoFerias start null.
	/// </summary>
	public class LocalTrabalhoCard
	{
		public FilialCard Filial;	//Cadastro da tabela "pfilial";	
		public DepartamentoCard Departamento;	//Cadastro da tabela "pdepart";	
		public CentroCustoCard CentroCusto;		//Cadastro da tabela "pccusto";
		public TipoSituacaoCard TipoSituacaoFerias;		//Cadastro de "Tipo de aumento/perda de pontos" do cadastro do funcionário(opção "Outras pontuações");
		public FuncionarioCard Funcionario;//Cadastro do Funcionário(tabela "pfuncion");
		public LocalTrabalhoCard()
		{
			Funcionario = new FuncionarioCard();
		}
	}

	/// <summary>
	/// One dated group of the card; LocalTrabalho starts as an empty list.
	/// </summary>
	public class AgrupamentoCard
    {
		public DateTime Data;				//Informa a data do vencimento das férias vencidas,À vencer e Programadas
		public List<LocalTrabalhoCard> LocalTrabalho;
		public AgrupamentoCard()
		{
			LocalTrabalho = new List<LocalTrabalhoCard>();
		}
	}

	/// <summary>
	/// Vencidas, AVencer and Programadas are counts sent alongside the list; TemDados looks only at
	/// the list.
	/// </summary>
	public class FeriasCardCLI : WKLMineracaoDados.CardBaseCLI
	{
		public int Vencidas;			//Número de registros trazidos no array como vencidos	
		public int AVencer;				//Número de registros trazidos no array a vencer
		public int Programadas;			//Número de registros trazidos no array programadas
		public List<AgrupamentoCard> Agrupamentos; //Agrupamentos de Vencidas,À Vencer, Programadas.
		/// <summary>
		/// Marshalled as a one-byte bool. True once any group holds a LocalTrabalho entry; null or
		/// empty Agrupamentos, or only null or empty lists, give false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool TemDados()
		{
			if (Agrupamentos is not null)
			{
				if (Agrupamentos.Count > 0)
				{
					foreach (AgrupamentoCard iAgrupamento in Agrupamentos)
						if (iAgrupamento.LocalTrabalho is not null)
							if (iAgrupamento.LocalTrabalho.Count > 0)
								return true;
				}
			}

			return false;
		}
    }	
}
