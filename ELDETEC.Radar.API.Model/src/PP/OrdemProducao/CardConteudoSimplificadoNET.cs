namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    // Armazena as informações que retornaram da WKBinary na consulta simplifacada
    // do card de OP do Radar
    public class CardConteudoSimplificadoNET
    {
        /// <summary>
        /// Chart and Saldos are not created here and stay null until assigned.
        /// </summary>
        public CardSimplificadoGraficoNET Grafico { get; set; }
        public CardSimplificadoSaldosNET Saldos { get; set; }
        public uint Atrasadas { get; set; }
        public uint DemandasProducao { get; set; }
    }
}
