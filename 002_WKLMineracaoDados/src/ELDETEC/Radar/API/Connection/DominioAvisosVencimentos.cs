using ELDETEC.Radar.API.Model.FP.AvisosVencimentos;
using ELDETEC.Radar.API.Model.FP.Afastamentos;
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Builds payroll expiry and notice cards on top of DominioFolhaBase.
    /// </summary>
    public class DominioAvisosVencimentos : DominioFolhaBase
    {
        public DominioAvisosVencimentos(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Each overload replaces the whole list with a single placeholder whose TemPermissao is
        /// false, so the card shows a no-permission state instead of data.
        /// </summary>
        private void MarcarSemPermissao(List<AvisoLegalCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var aviso = new AvisoLegalCard();
            aviso.TemPermissao = false;
            lista.Add(aviso);
        }

        private void MarcarSemPermissao(List<UltimoDiaTrabalhadoCard> lista)
        {
            lista.Clear();
            var aviso = new UltimoDiaTrabalhadoCard();
            aviso.TemPermissao = false;
            lista.Add(aviso);
        }

        private void MarcarSemPermissao(List<PagamentoHomologacaoRescisaoCard> lista)
        {
            lista.Clear();
            var aviso = new PagamentoHomologacaoRescisaoCard();
            aviso.TemPermissao = false;
            lista.Add(aviso);
        }

        private void MarcarSemPermissao(List<AtestadosExamesASOCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var aviso = new AtestadosExamesASOCard();
            aviso.TemPermissao = false;
            aviso.TipoVencimento = tipoVencimento;
            aviso.Tipo = TipoAtestadoExameCard.AtestadosExamesASO;
            aviso.Data = DateTime.MinValue;
            lista.Add(aviso);
        }

        private void MarcarSemPermissao(List<VigenciaConvencoesColetivasCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var aviso = new VigenciaConvencoesColetivasCard();
            aviso.TemPermissao = false;
            aviso.TipoVencimento = tipoVencimento;
            aviso.Data = DateTime.MinValue;
            lista.Add(aviso);
        }

        private void MarcarSemPermissao(List<BancoHorasCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var aviso = new BancoHorasCard();
            aviso.TemPermissao = false;
            aviso.TipoVencimento = tipoVencimento;
            aviso.Data = DateTime.MinValue;
            lista.Add(aviso);
        }

        private void MarcarSemPermissao(List<AfastamentoCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var aviso = new AfastamentoCard();
            aviso.TemPermissao = false;
            aviso.TipoVencimento = tipoVencimento;
            aviso.Data = DateTime.MinValue;
            lista.Add(aviso);
        }

        /// <summary>
        /// The tipo argument sets TipoVencimento here; the tipoVencimento string is not used.
        /// </summary>
        private void MarcarSemPermissao(List<DependentesCard> lista, string tipoVencimento, TipoDependenteCard tipo)
        {
            lista.Clear();
            var dependente = new DependentesCard();
            dependente.TemPermissao = false;
            dependente.TipoVencimento = tipo;
            dependente.Data = DateTime.MinValue;
            lista.Add(dependente);
        }

        private void MarcarSemPermissao(List<EstabilidadesCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var estabilidade = new EstabilidadesCard();
            estabilidade.TemPermissao = false;
            estabilidade.TipoVencimento = tipoVencimento;
            estabilidade.Data = DateTime.MinValue;
            lista.Add(estabilidade);
        }

        private void MarcarSemPermissao(List<ContratoTrabalhoCard> lista, string tipoVencimento)
        {
            lista.Clear();

            var dependente = new ContratoTrabalhoCard();
            dependente.TemPermissao = false;
            dependente.TipoVencimento = tipoVencimento;
            dependente.Data = DateTime.MinValue;
            lista.Add(dependente);
        }

        /// <summary>
        /// Keeps only terminations touching the filter month and year; dates outside it are blanked
        /// to DateTime.MinValue rather than the item being dropped. When podeVerRescisao is zero,
        /// every item is discarded and the list ends empty.
        /// </summary>
        private void FiltrarRescisoesPorPeriodo(AvisosVencimentosCard cardNET, FiltroAvisosVencimentos filtroNET, int podeVerRescisao)
        {

            if (cardNET.PagamentoHomologacaoRescisao == null) return;

            var resultado = new List<PagamentoHomologacaoRescisaoCard>();

            foreach (var item in cardNET.PagamentoHomologacaoRescisao)
            {
                // A null date and a DateTime.MinValue date both count as absent, so blanked values
                // read the same as missing ones.
                var temDataRescisao = item.DataRescisao.HasValue && item.DataRescisao.Value > DateTime.MinValue;
                var temDataAvisoPrevio = item.DataAvisoPrevio.HasValue && item.DataAvisoPrevio.Value > DateTime.MinValue;

                if (podeVerRescisao != 0)
                {
                    if (temDataRescisao)
                    {
                        // Assumes MesAno has a value; a null MesAno throws here once any item has
                        // a termination date.
                        if (item.DataRescisao.Value.Month != filtroNET.MesAno.Value.Month || item.DataRescisao.Value.Year != filtroNET.MesAno.Value.Year)
                        {
                            item.DataRescisao = DateTime.MinValue;
                        }
                    }
                    else if (!temDataAvisoPrevio) continue;

                    if (temDataAvisoPrevio && (item.DataAvisoPrevio.Value.Month != filtroNET.MesAno.Value.Month || item.DataAvisoPrevio.Value.Year != filtroNET.MesAno.Value.Year))
                    {
                        item.DataAvisoPrevio = DateTime.MinValue;
                    }

                    resultado.Add(item);
                }
            }

            // Refills the same list instance instead of replacing it, so other holders of the
            // reference see the filtered result.
            cardNET.PagamentoHomologacaoRescisao.Clear();
            foreach (var i in resultado)
            {
                cardNET.PagamentoHomologacaoRescisao.Add(i);
            }
        }
    }
}
