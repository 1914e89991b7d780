/*
 * Shapes one page of the detailed budget listing: DadosDetalhado pairs a list of Conteudo rows
 * with the paging data of the query, and each row holds only display strings.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.CardOrcamento
{
    public class DadosDetalhado
    {
        public List<Conteudo>? Conteudo { get; set; }
        public DadosConsultaPaginacao? Paginacao { get; set; }
    }

    public class Conteudo
    {
        public string? Titulo { get; set; }
        public string? Status { get; set; }
        public string? StatusDescricao { get; set; }
        public string? Situacao { get; set; }
        public string? Valor { get; set; }
        public string? Descricao1 { get; set; }
        public string? Descricao2 { get; set; }
        public string? Origem { get; set; }        
    }
}
