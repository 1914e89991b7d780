using System;
using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.Radar.API.Model.FP.Organograma
{
    /// <summary>
    /// Filter sent for the org chart; the four display flags default to true.
    /// </summary>
    public class FiltroOrganograma
    {
        /// <summary>
        /// Tipo de permissão do usuário logado para acesso à página de organograma
        /// </summary>
        public TipoPermissaoOrganograma TipoPermissao { get; set; }

        /// <summary>
        /// A data é usada quando se desejar carregar dados de um determinado dia para trás. 
        /// A data vai servir de filtro para os dados do organograma.    
        /// </summary>
        public DateTime Historico { get; set; }

        /// <summary>
        /// Inicializa lista de Departamentos vazio para ser usado como filtro. 
        /// </summary>
        public List<ushort> Departamentos { get; set; } = new List<ushort>();

        /// <summary>
        /// Inicializa lista de Centros de Custos vazio para ser usado como filtro.
        /// </summary>
        public List<ushort> CentrosCustos { get; set; } = new List<ushort>();

        /// <summary>
        /// Habilita que o nome seja exibido no organograma.
        /// </summary>
        public bool ExibirNome { get; set; } = true;

        /// <summary>
        /// Habilita que o cargo seja exibido no organograma.
        /// </summary>
        public bool ExibirCargo { get; set; } = true;

        /// <summary>
        /// Habilita que o grupo seja exibido no organograma.
        /// </summary>
        public bool ExibirGrupo { get; set; } = true;

        /// <summary>
        /// Habilita a exibição da foto no organograma.
        /// </summary>
        public bool ExibirFoto { get; set; } = true;

        /// <summary>
        /// Verifica se possui algum filtro.
        /// </summary>
        public bool TemDados()
        {
            // Only the department and cost centre lists count; a null list here throws, since
            // neither is checked for null.
            return Departamentos.Any() || CentrosCustos.Any();
        }

    }

    /// <summary>
    /// Classe que encapsula os filtros que serão usados na requisição para o organograma,
    /// tendo as mesmas propriedades de FiltroOrganograma. 
    /// </summary>
    public class FiltroRetornoOrganograma : FiltroOrganograma
    {

    }
}
