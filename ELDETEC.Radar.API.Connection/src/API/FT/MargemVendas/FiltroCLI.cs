/*
 * Plain set of filter fields for a query. Its enum types are aliased to the MargemVendas model, so
 * they are not the same-named enums of the CotacaoFrete filter. It holds the period kind and
 * bounds, a compare flag, ID lists, products and paging data, and every list stays null until
 * assigned.
 */
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;
using WKLMineracaoDados;
using ETipoAnalise = ELDETEC.Radar.API.Model.FT.MargemVendas.ETipoAnalise;
using ETipoTotalizacao = ELDETEC.Radar.API.Model.FT.MargemVendas.ETipoTotalizacao;
using ETipoOrdenacao = ELDETEC.Radar.API.Model.FT.MargemVendas.ETipoOrdenacao;
using ETipoPeriodo = ELDETEC.Radar.API.Model.FT.MargemVendas.ETipoPeriodo;

namespace API.FT.MargemVendas
{
    public class FiltroCLI
    {
        public ETipoAnalise TipoAnalise;
        public ETipoTotalizacao TipoTotalizacao;
        public ETipoOrdenacao TipoOrdenacao;
        public ETipoPeriodo TipoPeriodo;
        public string PeriodoInicial;
        public string PeriodoFinal;
        public bool Comparar;
        public List<uint> Clientes;
        public List<uint> Representantes;
        public List<uint> Vendedores;
        public List<Produto> Produtos;
        public DadosFiltroPaginacao Paginacao;
    }
}
