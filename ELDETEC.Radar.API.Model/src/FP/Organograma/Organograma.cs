using System;
using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.Radar.API.Model.FP.Organograma
{
    /// <summary>
    /// Serviços remotos: serv_RadarMobile e serv_FP_Organograma
    /// </summary>
    public class Organograma
    {

        /// <summary>
        /// Lista com os funcionários participantes do organograma.
        /// </summary>
        public IEnumerable<GestaoHierarquia> ListaOrganograma { get; set; }

        /// <summary>
        /// Lista de códigos dos departamentos que serão usados para filtros.
        /// </summary>
        public List<ushort> Departamentos { get; set; }

        /// <summary>
        /// Lista de códigos dos centros de custos que serão usados para filtros.
        /// </summary>
        public List<ushort> CentrosCustos {  get; set; }

        /// <summary>
        /// Tipo de permissão para acesso aos dados do organograma, que definem o acesso
        /// aos dados.
        /// </summary>
        public TipoPermissaoOrganograma TipoPermissao { get; set; }

        /// <summary>
        /// Starts with all three lists empty, never null.
        /// </summary>
        public Organograma()
        {
            InicializarListas();
        }

        /// <summary>
        /// Chaining to this() creates the department and cost centre lists first; a null argument
        /// leaves ListaOrganograma null.
        /// </summary>
        public Organograma(IEnumerable<GestaoHierarquia> listaOrganograma) : this()
        {
            ListaOrganograma = listaOrganograma;
        }

        /// <summary>
        /// Verifica se possui algum funcionário no organograma.
        /// </summary>
        public bool TemDados()
        {
            // Null and empty both count as no data.
            return ListaOrganograma != null && ListaOrganograma.Any();
        }

        /// <summary>
        /// Processa os dados do organograma recebendo o resultado da requisição dos 
        /// funcionários participantes.
        /// </summary>
        public void ProcessarDados(IEnumerable<GestaoHierarquia> dados)
        {
            // An empty result resets every list, so earlier departments and cost centres are
            // dropped; null or a non-empty result only replaces ListaOrganograma, and null leaves
            // it null.
            if (dados != null && !dados.Any())
                InicializarListas();
            else
                ListaOrganograma = dados;
        }

        /// <summary>
        /// The conversion runs lazily with Select, so each enumeration of the result converts
        /// again; a null list stays null.
        /// </summary>
        public OrganogramaRetorno ConverterParaRetorno()
        {
            // The department and cost centre lists are passed by reference, not copied.
            return new OrganogramaRetorno()
            {
               ListaOrganograma = ListaOrganograma?.Select(ConverterHierarquia),
                Departamentos = Departamentos,
                CentrosCustos = CentrosCustos,
                TipoPermissao = TipoPermissao
            };
        }

        // M É T O D O S   P R I V A D O S

        private void InicializarListas()
        {
            // Replaces the lists with new empty instances, discarding previous contents.
            ListaOrganograma = new List<GestaoHierarquia>();
            Departamentos = new List<ushort>();
            CentrosCustos = new List<ushort>();
        }

        /// <summary>
        /// Department and cost centre may be null and map to null names; a missing photo becomes an
        /// empty array, so Foto is never null.
        /// </summary>
        private static GestaoHierarquiaRetorno ConverterHierarquia(GestaoHierarquia funcionario)
        {
            // An employee counts as active only when HistoricoTermino is DateTime.MinValue, that
            // is unset.
            return new GestaoHierarquiaRetorno()
            {
                Id = funcionario.Id,
                Nome = funcionario.Nome,
                Cargo = funcionario.Cargo,
                NomeDepartamento = funcionario.Departamento?.Descricao,
                NomeCentroCusto = funcionario.CentroCusto?.Nome,
                IdFilial = funcionario.IdFilial,
                IsActive = funcionario.HistoricoTermino == DateTime.MinValue,
                ReportaseA = funcionario.IdGestor,
                Email = funcionario.Email,
                Historico = funcionario.HistoricoInicio,
                Foto = funcionario.BufferFoto ?? new byte[0],
                NomeGestor = funcionario.NomeGestor,
                CargoGestor = funcionario.CargoGestor
            };
        }
    }
}
