using System;
using WKLMineracaoDados;


namespace API.FP.Ferias
{
    /// <summary>
    /// Employee row of a vacation card; Id is the pfuncion record id, and Saldo is a double, so it
    /// can hold fractions.
    /// </summary>
    public class FuncionarioCard
    {
        public uint Id;             //Id do registro na tabela "pfuncion";
		public string Nome;			//Nome do funcionário
		public DateTime InicioConcessao;
		public DateTime TerminoConcessao;
		public double Saldo;        //Saldo
		public DateTime DataLimiteConcessao;
		public DateTime InicioPeriodo;
		public DateTime TerminoPeriodo;
	}
}
