using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model.GD.RegistrosAVencer;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The documents about to expire, counted per period (in days from today) of the saved filter.
    /// </summary>
    public class DominioRegistrosAVencer : DominioGEDBase
    {
        public DominioRegistrosAVencer(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The user's documents in force (neither expired nor obsolete) with a validity: each period
        /// counts those expiring after the period before it and up to its own days, as a share of
        /// them all.
        /// </summary>
        public HttpStatusCode BuscaRegistrosAVencer(ref CardSimplificadoNET card)
        {
            FiltroNET filtro = null;
            BuscaFiltro(ref filtro);
            HashSet<uint> revisao = TiposComControleRevisao();
            var vigentes = LeDocumentos().Where(VisivelAoUsuario)
                .Where(d => SituacaoAtual(d) is not (Model.GD.DocumentosDigitais.Situacao.Vencido or Model.GD.DocumentosDigitais.Situacao.Obsoleto))
                .Select(d => (Documento: d, Dias: (LeData(d.DmaValidade) - DateTime.Today)?.Days))
                .Where(d => d.Dias != null).ToList();

            card.TipoCard = IdCardGED;
            card.dados = new List<CardConteudoSimplificadoNET>();
            int anterior = -1;
            foreach (uint periodo in (filtro.periodosConsiderar ?? new List<uint>()).Distinct().OrderBy(p => p))
            {
                var doPeriodo = vigentes.Where(d => d.Dias > anterior && d.Dias <= periodo).ToList();
                card.dados.Add(new CardConteudoSimplificadoNET
                {
                    id = (uint)card.dados.Count + 1,
                    periodo = periodo,
                    quantidade = doPeriodo.Count.ToString(),
                    percentual = vigentes.Count == 0 ? 0 : doPeriodo.Count * 100f / vigentes.Count,
                    codigos = doPeriodo.Select(d => d.Documento.Posicao.ToString()).ToList(),
                    tipoAberturaTela = (TipoAberturaTela)doPeriodo.Aggregate(0, (tipos, d) => tipos | (revisao.Contains(d.Documento.PosicaoTipoDoc)
                        ? (int)TipoAberturaTela.eControleRevisao : (int)TipoAberturaTela.eDocDigital))
                });
                anterior = (int)periodo;
            }
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter the user saved, or the default one (30, 60 and 90 days).
        /// </summary>
        public void BuscaFiltro(ref FiltroNET filtro)
        {
            string json = _baseParaRotinas.LeFiltro(nameof(DominioRegistrosAVencer));
            filtro = json == null ? new FiltroNET { periodosConsiderar = new List<uint> { 30, 60, 90 } } : JsonSerializer.Deserialize<FiltroNET>(json);
        }

        public void GravaFiltro(FiltroNET filtro)
        {
            _baseParaRotinas.GravaFiltro(nameof(DominioRegistrosAVencer), JsonSerializer.Serialize(filtro));
        }
    }
}
