using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.GD.RegistrosAVencer
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta simplificada
	/// do card de Registros a Vencer do Radar
	/// </summary>
	public class CardConteudoSimplificadoNET
	{
		/// <summary>
		/// One expiry period row; quantidade is text while percentual is a float.
		/// </summary>
		public uint id { get; set; }
		public uint periodo { get; set; }
		public string quantidade { get; set; }
		public float percentual { get; set; }
		public List<string> codigos { get; set; }
		public TipoAberturaTela tipoAberturaTela { get; set; }
	}
}
