/*
 * Plain set of filter fields for a query: a numeric period plus start and end strings, choices for
 * analysis, totals and ordering, four ID lists and paging data. No constructor sets anything, so
 * each list stays null until assigned.
 */
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.FT.CotacaoFrete;


namespace API.FT.CotacaoFrete
{
    public class FiltroCLI
    {
        public uint Periodo;
        public ETipoAnalise TipoAnalise;
        public ETipoTotalizacao TipoTotalizacao;
        public ETipoOrdenacao TipoOrdenacao;
        public ETipoOrdenacaoAuditoria TipoOrdenacaoAuditoria;
        public string PeriodoInicial;
        public string PeriodoFinal;
        public List<uint> Clientes;
        public List<uint> Transportadoras;
        public List<uint> Representantes;
        public List<uint> Vendedores;
        public DadosFiltroPaginacao Paginacao;
    }
}
