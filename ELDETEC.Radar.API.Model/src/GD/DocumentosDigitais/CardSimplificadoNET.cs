/*
 * Card payload for digital documents, made of the page of rows, paging data and a header map keyed
 * by unsigned ids.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class CardSimplificadoNET : CardBaseNET
    {
        public List<CardConteudoSimplificadoNET> dados { get; set; }
        public Dictionary<uint, uint> dadosCabecalho { get; set; }
        public DadosConsultaPaginacao paginacao { get; set; }
    }
}
