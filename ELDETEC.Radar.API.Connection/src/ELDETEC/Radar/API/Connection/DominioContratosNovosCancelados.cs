using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKLDadosFiltro;
using DadosContratoBD = WKLMineracaoDados.Contrato.DadosContrato;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// New and cancelled contracts domain.
    /// </summary>
    public class DominioContratosNovosCancelados : DominioGerenciadorBase
    {
        /// <summary>
        /// TipoAnalise of the filter is the index: the sub-periods of Itens per month, per year or per
        /// day, as the divisor of a yyyyMMdd date and the label of the quotient.
        /// </summary>
        private static readonly (uint Divisor, Func<uint, string> Rotulo)[] Analises =
            { (100, p => $"{p % 100:00}/{p / 100}"), (10000, p => p.ToString()), (1, FormataData) };

        public DominioContratosNovosCancelados(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The contracts begun and those cancelled in the period, of the UF and of the users
        /// (Usuarios and CodigoUsuario) when given: count and value of each, and per sub-period;
        /// saves the filter.
        /// </summary>
        public HttpStatusCode BuscaContratosNovosCancelados(ref DadosCardContratosNovosCanceladosFiltro filtro, ref DadosListaCardNovosCancelados dados)
        {
            filtro.PeriodoInicial = NormalizaData(filtro.PeriodoInicial);
            filtro.PeriodoFinal = NormalizaData(filtro.PeriodoFinal);
            (uint de, uint ate) = Intervalo(filtro.Periodo, filtro.PeriodoInicial, filtro.PeriodoFinal, false);
            List<uint> usuarios = (filtro.Usuarios ?? new List<uint>()).Concat(filtro.CodigoUsuario != 0 ? new[] { filtro.CodigoUsuario } : new uint[0]).Distinct().ToList();
            string uf = filtro.UF;
            var analise = Analises[filtro.TipoAnalise < Analises.Length ? filtro.TipoAnalise : 0];

            List<DadosContratoBD> contratos = LeContratos()
                .Where(c => (string.IsNullOrEmpty(uf) || string.Equals(c.UF, uf, StringComparison.OrdinalIgnoreCase)) && (usuarios.Count == 0 || usuarios.Contains(c.PonteiroUsuario)))
                .ToList();
            var novos = contratos.Where(c => Entre(c.DataPeriodoInicial, de, ate)).Select(c => (Periodo: c.DataPeriodoInicial / analise.Divisor, Valor: ValorContrato(c))).ToList();
            var cancelados = contratos.Where(c => Entre(c.DataCancelamento, de, ate)).Select(c => (Periodo: c.DataCancelamento / analise.Divisor, Valor: ValorContrato(c))).ToList();
            List<uint> periodos = novos.Concat(cancelados).Select(c => c.Periodo).Distinct().OrderBy(p => p).ToList();

            Func<uint, string, string, List<(uint Periodo, long Valor)>, DadosCardNovosCancelados> card = (id, label, cor, lista) => new DadosCardNovosCancelados
            {
                ID = id,
                Label = label,
                ValorTotal = FormataValor(lista.Sum(c => c.Valor)),
                Badge = new DefinicaoNovosCancelados { Quantidade = lista.Count.ToString(), Color = cor },
                Itens = periodos.Select((p, i) => new NovosCanceladosItens
                {
                    ID = (uint)i + 1,
                    Periodo = analise.Rotulo(p),
                    Quantidade = lista.Count(c => c.Periodo == p).ToString(),
                    Valor = FormataValor(lista.Where(c => c.Periodo == p).Sum(c => c.Valor))
                }).ToList()
            };
            dados.Dados = new List<DadosCardNovosCancelados> { card(1, "Novos", "#2E7D32", novos), card(2, "Cancelados", "#C62828", cancelados) };
            filtro.Usuarios = usuarios;
            GravaFiltro<DadosFiltroContratosNovosCancelados>(filtro);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter, else the last year per month.
        /// </summary>
        public void BuscaFiltro(ref DadosCardContratosNovosCanceladosFiltro filtro)
        {
            filtro = LeFiltro<DadosCardContratosNovosCanceladosFiltro>() ?? new DadosCardContratosNovosCanceladosFiltro { Periodo = 365, Usuarios = new List<uint>() };
        }
    }
}
