/*
 * Same bit values as TypeAtendimento in OrdemProducao, plus Invalido at zero.
 */
namespace ELDETEC.Radar.API.Model.PP.ProgressoProducao
{
    public enum TypeFiltroTipoItemAtendimento
    {
        Invalido = 0x00,
        Complemento = 1 << 0,
        Necessidade = 1 << 1,
        Pedido = 1 << 2,
        Todos = 0xff
    }
}
