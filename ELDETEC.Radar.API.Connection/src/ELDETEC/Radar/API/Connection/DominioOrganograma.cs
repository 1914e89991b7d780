using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model.FP.Organograma;


namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Org chart. Table Empregados holds one GestaoHierarquia row per employee (HistoricoInicio the
    /// admission, HistoricoTermino the termination or MinValue); the manager's name and job title
    /// come from the manager's row.
    /// </summary>
    public class DominioOrganograma : DominioFolhaBase
    {

        public DominioOrganograma(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The employees on the payroll on Historico (today when not given) in the departments or
        /// cost centres chosen (by the user's permission type; all when none), showing only what
        /// the Exibir flags ask for, and the departments and cost centres to choose from.
        /// </summary>
        public HttpStatusCode BuscaOrganograma(ref FiltroOrganograma filtroNET, ref Organograma organograma)
        {
            filtroNET.TipoPermissao = BuscaTipoPermissao();
            GravaFiltro(filtroNET);
            FiltroOrganograma filtro = filtroNET;
            DateTime data = filtro.Historico == DateTime.MinValue ? DateTime.Today : filtro.Historico;
            List<GestaoHierarquia> empregados = Le<GestaoHierarquia>("Empregados")
                .Where(e => e.HistoricoInicio <= data && (e.HistoricoTermino == DateTime.MinValue || e.HistoricoTermino >= data))
                .ToList();

            bool porDepartamento = filtro.TipoPermissao == TipoPermissaoOrganograma.Departamento;
            List<ushort> escolhidos = porDepartamento ? filtro.Departamentos : filtro.CentrosCustos;
            List<GestaoHierarquia> lista = empregados
                .Where(e => escolhidos.Count == 0 || escolhidos.Contains((porDepartamento ? e.Departamento?.Id : e.CentroCusto?.Id) ?? 0))
                .OrderBy(e => e.Nome)
                .ToList();
            foreach (GestaoHierarquia empregado in lista)
            {
                GestaoHierarquia gestor = empregados.FirstOrDefault(g => g.Id == empregado.IdGestor);
                empregado.NomeGestor = filtro.ExibirNome ? gestor?.Nome : null;
                empregado.CargoGestor = filtro.ExibirCargo ? gestor?.Cargo : null;
            }
            foreach (GestaoHierarquia empregado in lista)
            {
                if (!filtro.ExibirNome)
                    empregado.Nome = null;
                if (!filtro.ExibirCargo)
                    empregado.Cargo = null;
                if (!filtro.ExibirGrupo)
                {
                    empregado.Departamento = null;
                    empregado.CentroCusto = null;
                }
                if (!filtro.ExibirFoto)
                    empregado.BufferFoto = null;
            }

            // An empty chart clears the lists to choose from, so they are filled afterwards.
            organograma.ProcessarDados(lista);
            organograma.TipoPermissao = filtro.TipoPermissao;
            organograma.Departamentos = empregados.Where(e => e.Departamento != null).Select(e => e.Departamento.Id).Distinct().OrderBy(id => id).ToList();
            organograma.CentrosCustos = empregados.Where(e => e.CentroCusto != null).Select(e => e.CentroCusto.Id).Distinct().OrderBy(id => id).ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter the user last searched with, or the default one.
        /// </summary>
        public void BuscaFiltro(ref FiltroRetornoOrganograma filtroRetorno)
        {
            filtroRetorno = LeFiltro<FiltroRetornoOrganograma>() ?? filtroRetorno;
        }

        /// <summary>
        /// Whether the user sees the chart by department or by cost centre (table
        /// PermissoesOrganograma; by department when not listed).
        /// </summary>
        public TipoPermissaoOrganograma BuscaTipoPermissao()
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            return Le<RegistroPermissaoOrganograma>("PermissoesOrganograma").FirstOrDefault(p => p.Usuario == usuario)?.TipoPermissao
                ?? TipoPermissaoOrganograma.Departamento;
        }
    }
}
