/*
 * Begins at 1, so an unset field (0) is neither Produto nor Servico.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum ETipoTabelaPrecos
    {
        Produto = 1,
        Servico = 2
    }
}
