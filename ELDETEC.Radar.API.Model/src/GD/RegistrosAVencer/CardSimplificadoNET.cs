using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.GD.RegistrosAVencer
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta simplificada
	/// do card de Registros a Vencer do Radar
	/// </summary>
	public class CardSimplificadoNET : CardBaseNET
    {
        /// <summary>
        /// dados stays null until the query result is assigned.
        /// </summary>
        public List<CardConteudoSimplificadoNET> dados { get; set; }
	}
}
