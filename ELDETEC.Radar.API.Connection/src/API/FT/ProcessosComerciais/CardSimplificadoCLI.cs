/*
 * Two plain data holders with public fields and no methods. SituacaoCardCLI carries the
 * description texts, a performance text and the unsigned minute and count figures of one
 * situation. FiltroCLI carries the period, analysis, ordering and follow-up choices, a grouping
 * switch, period texts, four id lists and paging data.
 */
using System;
using System.Collections.Generic;
using ELDETEC.Radar.API.Model.FT.ProcessosComerciais;

namespace API.FT.ProcessosComerciais
{
    public class SituacaoCardCLI
    {
        public string DescricaoSituacao;
       
        public string DescricaoProcesso;
        public string DescricaoFluxo;

        public string Performance;

        /// <summary>
        /// All figures below are uint, so none can be negative.
        /// </summary>
        public uint PrazoEmMinutos;
        public uint TempoMedioApontamentoEmMinutos;

        public uint TempoMedioAtrasoEmMinutos;
        public uint TempoTotalAtrasoEmMinutos;

        public uint QuantidadeSituacoesAtrasadas;
        public uint QuantidadeSituacoes;
    }

    public class FiltroCLI
    {
        public ETipoPeriodo TipoPeriodo;
        public ETipoAnalise TipoAnalise;
        public ETipoOrdenacao TipoOrdenacao;
        public ETipoAcompanhamento TipoAcompanhamento;
        public Boolean AgruparSituacoesDeProcessosDiferentes;

        public String PeriodoInicial;
        public String PeriodoFinal;
        public List<UInt32> Fluxos;
        public List<UInt32> Processos;
        public List<UInt32> Produtos;
        public List<UInt32> Servicos;
        public WKLMineracaoDados.Paginacao.DadosFiltroPaginacao Paginacao;
    }



    
}
