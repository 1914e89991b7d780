/*
 * Shapes one page of the detailed order listing: DadosDetalhados pairs Conteudo rows of display
 * strings with paging data. Conteudo also nests the EPedidoSituacao enum with Atrasado and
 * Avencer.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.PedidoCard
{
    public class DadosDetalhados
    {
        public List<Conteudo>? Conteudo { get; set; }
        public DadosConsultaPaginacao? Paginacao { get; set; }
    }

    public class Conteudo
    {
        public enum EPedidoSituacao
        {
            Atrasado = 1,
            Avencer = 2
        }

        public string? Titulo { get; set; }
        public string? Status { get; set; }
        public string? StatusDescricao { get; set; }
        public string? Valor { get; set; }
        public string? Descricao1 { get; set; }
        public string? Descricao2 { get; set; }
        public string? Origem { get; set; }
    }            
}
