/*
 * One status option, with its display label and status code.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class ConteudoPropriedadesSituacaoNET
    {
        public uint id { get; set; }
        public string label { get; set; }
        public uint situacao { get; set; }
    }
}
