using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.FP.Organograma
{
    /// <summary>
    /// Classe que retorna as propriedades mapeadas do objeto: <see cref="Organograma"/>.
    /// </summary>
    public class OrganogramaRetorno
    {
        /// <summary>
        /// May be a lazy query over the source records rather than a materialised list.
        /// </summary>
        public IEnumerable<GestaoHierarquiaRetorno> ListaOrganograma { get; set; }
        public List<ushort> Departamentos { get; set; }
        public List<ushort> CentrosCustos { get; set; }
        public TipoPermissaoOrganograma TipoPermissao { get; set; }
    }
}
