namespace ELDETEC.Radar.API.Model.FP.Organograma
{
    /// <summary>
    /// Returns only the permission type of the logged-in user.
    /// </summary>
    public class TipoPermissaoRetorno
    {
        /// <summary>
        /// Tipo de permissão do usuário logado
        /// </summary>
        public TipoPermissaoOrganograma TipoPermissao { get; set; }     
    }
}
