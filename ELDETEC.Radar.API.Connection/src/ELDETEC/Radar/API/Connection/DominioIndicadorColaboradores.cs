using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model.FP.IndicadorColaboradores;
using ELDETEC.Radar.API.Model.FP.Organograma;
using Rescisao = ELDETEC.Radar.API.Model.FP.AvisosVencimentos.PagamentoHomologacaoRescisaoCard;
using Telas = ELDETEC.Radar.API.Connection.DominioAcessoTelasFolha;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Employee indicators. The employees are the rows of table Empregados (admitted on
    /// HistoricoInicio, dismissed on HistoricoTermino), the absences the AfastamentoCard rows of
    /// table AfastamentosColaboradores (IdFuncionario the employee), a dismissal's reason and id
    /// come from table Rescisoes and the positions from table QuadroVagas. Absences, admissions and
    /// dismissals are shown only to users who may open the absence, contract and termination
    /// screens.
    /// </summary>
    public class DominioIndicadorColaboradores : DominioFolhaBase
    {

        public DominioIndicadorColaboradores(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// One row per employee of the period and work location type (branch, department, cost
        /// centre) with whether the employee was absent, admitted or dismissed in it; the model
        /// sums them per location. The gauge holds the employees on the payroll today and the
        /// positions of the filter's departments.
        /// </summary>
        public HttpStatusCode BuscaIndicadorColaboradores(ref FiltroIndicadorColaboradores filtroNET, ref IndicadorColaboradoresVisaoGeral visaoGeral)
        {
            GravaFiltro(filtroNET);
            FiltroIndicadorColaboradores filtro = filtroNET;
            (DateTime inicio, DateTime fim) = Periodo(filtro);
            List<GestaoHierarquia> empregados = Le<GestaoHierarquia>("Empregados").Where(e => NoLocalFiltro(e, filtro)).ToList();
            List<AfastamentoCard> afastamentos = Afastamentos(inicio, fim);
            List<RegistroFilial> filiais = Le<RegistroFilial>("Filiais");
            var permissoes = new Permissoes
            {
                Afastados = PodeVer(Telas.IdTelaAfastamento),
                Admitidos = PodeVer(Telas.IdTelaContratoTrabalho),
                Demitidos = PodeVer(Telas.IdTelaRescisao)
            };
            var gauge = new GaugeCard
            {
                TotalEmpregadosAtivos = empregados.Count(e => Empregado(e, DateTime.Today, DateTime.Today)),
                CapacidadeTotal = (uint)Le<RegistroQuadroVagas>("QuadroVagas")
                    .Where(v => NoLocal(v.Departamento?.Id, v.Departamento?.Codigo, filtro.Departamentos, filtro.ListaCodigoDepartamentos))
                    .Sum(v => v.Vagas)
            };

            foreach (GestaoHierarquia empregado in empregados.Where(e => Empregado(e, inicio, fim)))
            {
                var indicadores = new IndicadoresCard
                {
                    Afastados = permissoes.Afastados && afastamentos.Any(a => a.IdFuncionario == empregado.Id) ? 1 : 0,
                    Admitidos = permissoes.Admitidos && Entre(empregado.HistoricoInicio, inicio, fim) ? 1 : 0,
                    Demitidos = permissoes.Demitidos && Entre(empregado.HistoricoTermino, inicio, fim) ? 1 : 0
                };
                var locais = new (string Tipo, string Nome, ushort Id)[]
                {
                    ("Filial", filiais.FirstOrDefault(f => f.Id == empregado.IdFilial)?.Descricao, empregado.IdFilial),
                    ("Departamento", empregado.Departamento?.Descricao, empregado.Departamento?.Id ?? 0),
                    ("CentroCusto", empregado.CentroCusto?.Nome, empregado.CentroCusto?.Id ?? 0)
                };
                foreach (var local in locais)
                    visaoGeral.Indicadores.Add(new IndicadorColaboradores
                    {
                        TipoLocalTrabalho = local.Tipo,
                        NomeLocalTrabalho = local.Nome,
                        IdLocalTrabalho = local.Id,
                        Gauge = gauge,
                        Indicadores = indicadores,
                        Permissoes = permissoes
                    });
            }
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The admissions, dismissals and absences of the period and of the pre-selected branch,
        /// department or cost centre (each when given).
        /// </summary>
        public HttpStatusCode BuscaIndicadorColaboradoresDetalhado(ref FiltroIndicadorColaboradores filtroNET, ref DadosCardFP_IndicadorColaboradoresDetalhado visaoGeralDetalhado)
        {
            FiltroIndicadorColaboradores filtro = filtroNET;
            (DateTime inicio, DateTime fim) = Periodo(filtro);
            List<GestaoHierarquia> empregados = Le<GestaoHierarquia>("Empregados")
                .Where(e => NoLocalFiltro(e, filtro) &&
                    (filtro.IdFilial == null || e.IdFilial == filtro.IdFilial) &&
                    (filtro.IdDepartamento == null || e.Departamento?.Id == filtro.IdDepartamento) &&
                    (filtro.IdCentroCusto == null || e.CentroCusto?.Id == filtro.IdCentroCusto))
                .ToList();
            List<RegistroFilial> filiais = Le<RegistroFilial>("Filiais");
            List<Rescisao> rescisoes = Le<Rescisao>("Rescisoes");

            T Preenche<T>(T card, GestaoHierarquia empregado) where T : CardBase
            {
                card.NomeEmpregado = empregado.Nome;
                card.CodigoEmpregado = empregado.Id;
                card.IdFuncionario = (ushort)empregado.Id;
                card.Departamento = empregado.Departamento?.Descricao;
                card.CentroCusto = empregado.CentroCusto?.Nome;
                card.Filial = filiais.FirstOrDefault(f => f.Id == empregado.IdFilial)?.Descricao;
                return card;
            }

            if (PodeVer(Telas.IdTelaContratoTrabalho))
                visaoGeralDetalhado.Admissoes = empregados.Where(e => Entre(e.HistoricoInicio, inicio, fim)).OrderBy(e => e.HistoricoInicio)
                    .Select(e => Preenche(new AdmissaoCard { Id = e.Id, DataAdmissao = e.HistoricoInicio, Cargo = e.Cargo }, e))
                    .ToList();
            if (PodeVer(Telas.IdTelaRescisao))
                visaoGeralDetalhado.Demissoes = empregados.Where(e => Entre(e.HistoricoTermino, inicio, fim)).OrderBy(e => e.HistoricoTermino)
                    .Select(e =>
                    {
                        Rescisao rescisao = rescisoes.FirstOrDefault(r => r.IdEmpregado == e.Id);
                        return Preenche(new DemissaoCard { Id = e.Id, DataDemissao = e.HistoricoTermino, MotivoDemissao = rescisao?.TipoDescricao, IdRescisao = rescisao?.IdRescisao ?? 0 }, e);
                    })
                    .ToList();
            if (PodeVer(Telas.IdTelaAfastamento))
                visaoGeralDetalhado.Afastamentos = Afastamentos(inicio, fim)
                    .Select(a => (Afastamento: a, Empregado: empregados.FirstOrDefault(e => e.Id == a.IdFuncionario)))
                    .Where(a => a.Empregado != null)
                    .Select(a => Preenche(a.Afastamento, a.Empregado))
                    .OrderBy(a => a.DataInicio)
                    .ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter the user last searched the overview with, or the default one.
        /// </summary>
        public void BuscaFiltro(ref FiltroRetornoIndicadorColaboradores filtroRetorno)
        {
            filtroRetorno = LeFiltro<FiltroRetornoIndicadorColaboradores>() ?? filtroRetorno;
        }

        /// <summary>
        /// The current month, or PeriodoInicial to PeriodoFinal (open at an end not given).
        /// </summary>
        private static (DateTime Inicio, DateTime Fim) Periodo(FiltroIndicadorColaboradores filtro)
        {
            if (filtro.TipoPeriodo == FiltroTipoPeriodoCard.MesAtual)
            {
                DateTime mes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                return (mes, mes.AddMonths(1).AddDays(-1));
            }
            return ((filtro.PeriodoInicial ?? DateTime.MinValue).Date, (filtro.PeriodoFinal ?? DateTime.MaxValue).Date);
        }

        private static bool Entre(DateTime data, DateTime inicio, DateTime fim)
        {
            return data != DateTime.MinValue && data.Date >= inicio && data.Date <= fim;
        }

        /// <summary>
        /// Whether the employee was on the payroll at some day from inicio to fim.
        /// </summary>
        private static bool Empregado(GestaoHierarquia empregado, DateTime inicio, DateTime fim)
        {
            return empregado.HistoricoInicio.Date <= fim && (empregado.HistoricoTermino == DateTime.MinValue || empregado.HistoricoTermino.Date >= inicio);
        }

        private static bool NoLocalFiltro(GestaoHierarquia empregado, FiltroIndicadorColaboradores filtro)
        {
            return NoLocal(empregado.Departamento?.Id, empregado.Departamento?.Codigo, filtro.Departamentos, filtro.ListaCodigoDepartamentos) &&
                NoLocal(empregado.CentroCusto?.Id, empregado.CentroCusto?.Codigo, filtro.CentrosCustos, filtro.ListaCodigoCentroCustos);
        }

        /// <summary>
        /// The absences that overlap the period.
        /// </summary>
        private List<AfastamentoCard> Afastamentos(DateTime inicio, DateTime fim)
        {
            return Le<AfastamentoCard>("AfastamentosColaboradores")
                .Where(a => a.DataInicio.Date <= fim && (a.DataTermino ?? a.DataRetorno ?? DateTime.MaxValue).Date >= inicio)
                .ToList();
        }
    }
}
