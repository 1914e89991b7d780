namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    // Armazena as informações que retornaram da WKBinary na consulta simplifacada
    // do card de OP do Radar
    public class CardSimplificadoGraficoNET
    {
        /// <summary>
        /// Order counts per status for the simplified order card chart; unset counts stay zero.
        /// </summary>
        public uint Planejadas { get; set; }
        public uint NaoIniciadas { get; set; }
        public uint Iniciadas { get; set; }
        public uint Concluidas { get; set; }
        public uint Suspensas { get; set; }
        public uint Interrompidas { get; set; }
    }
}
