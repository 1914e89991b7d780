using System;

namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    // Armazena as informações que retornaram da WKBinary na consulta simplifacada
    // do card de OP do Radar
    public class CardSimplificadoSaldosNET
    {
        /// <summary>
        /// Balance quantities come back already formatted as text, so callers cannot do arithmetic
        /// on them without parsing.
        /// </summary>
        public String QtdProgramada { get; set; }
        public String QtdProduzida { get; set; }
        public String Saldo { get; set; }
        public String UnMedida { get; set; }
    }
}
