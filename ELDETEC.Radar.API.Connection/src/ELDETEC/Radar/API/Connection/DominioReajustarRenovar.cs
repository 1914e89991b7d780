using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLDadosFiltro;
using DadosContratoBD = WKLMineracaoDados.Contrato.DadosContrato;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioReajustarRenovar : DominioGerenciadorBase
    {
        /// <summary>
        /// TipoIndice of a contract: no index, its index known up to the month before the date (the
        /// value the readjustment needs), or not.
        /// </summary>
        private const uint SemIndice = 0;
        private const uint IndiceAtualizado = 1;
        private const uint IndiceDesatualizado = 2;

        public DominioReajustarRenovar(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The contracts not cancelled due in the period (Periodo days ahead of today, or the dates
        /// given) for readjustment (DataProximoReajuste) or for automatic renewal (end of term), both
        /// counted; Dados holds the page of those Reajustar asks for, grouped by date; saves the filter.
        /// </summary>
        public HttpStatusCode BuscaCardReajustarRenovar(ref DadosCardReajustarRenovarFiltro filtro, ref DadosListaCardReajustarRenovar dados)
        {
            filtro.PeriodoInicial = NormalizaData(filtro.PeriodoInicial);
            filtro.PeriodoFinal = NormalizaData(filtro.PeriodoFinal);
            (uint de, uint ate) = Intervalo(filtro.Periodo, filtro.PeriodoInicial, filtro.PeriodoFinal, true);
            bool reajustar = filtro.Reajustar;

            List<DadosContratoBD> contratos = LeContratos().Where(c => c.DataCancelamento == 0).OrderBy(c => c.Codigo).ToList();
            var reajustes = contratos.Where(c => Entre(c.DataProximoReajuste, de, ate)).Select(c => (Data: c.DataProximoReajuste, Contrato: c)).OrderBy(c => c.Data).ToList();
            var renovacoes = contratos.Where(c => c.RenovacaoAutomatica && Entre(c.DataPeriodoFinal, de, ate)).Select(c => (Data: c.DataPeriodoFinal, Contrato: c)).OrderBy(c => c.Data).ToList();
            dados.QuantidadeReajustar = (uint)reajustes.Count;
            dados.QuantidadeRenovar = (uint)renovacoes.Count;

            var pagina = Pagina(reajustar ? reajustes : renovacoes, filtro.NumPagina, filtro.QtdItens, out DadosConsultaPaginacao paginacao);
            dados.Paginacao = paginacao;
            Dictionary<uint, RegistroConta> clientes = LeClientes();
            dados.Dados = pagina.GroupBy(c => c.Data).Select(g =>
            {
                List<Model.DadosContrato> lista = g.Select((c, i) => new Model.DadosContrato
                {
                    Id = (uint)i + 1,
                    Codigo = c.Contrato.Codigo,
                    Label = clientes.GetValueOrDefault(c.Contrato.PonteiroCliente)?.Nome ?? "",
                    Indice = c.Contrato.NomeIndice ?? "",
                    TipoIndice = TipoIndice(c.Contrato, g.Key),
                    UltimaAtualizacao = FormataData(c.Contrato.UltimaDataIndice)
                }).ToList();
                return new DadosCardReajustarRenovar { Data = FormataData(g.Key), Reajustar = reajustar ? lista : null, Renovar = reajustar ? null : lista };
            }).ToList();
            GravaFiltro<DadosFiltroReajustarRenovar>(filtro);
            return HttpStatusCode.OK;
        }

        private static uint TipoIndice(DadosContratoBD contrato, uint data)
        {
            if (string.IsNullOrEmpty(contrato.NomeIndice))
                return SemIndice;
            DateTime dia = BancoDados.UInt32ParaData(data);
            uint mesAnterior = BancoDados.DataParaUInt32(new DateTime(dia.Year, dia.Month, 1).AddMonths(-1));
            return contrato.UltimaDataIndice >= mesAnterior ? IndiceAtualizado : IndiceDesatualizado;
        }

        /// <summary>
        /// The saved filter, else the readjustments of the next 30 days.
        /// </summary>
        public void BuscaFiltro(ref DadosCardReajustarRenovarFiltro filtro)
        {
            filtro = LeFiltro<DadosCardReajustarRenovarFiltro>() ?? new DadosCardReajustarRenovarFiltro { Periodo = 30, Reajustar = true };
        }
    }
}
