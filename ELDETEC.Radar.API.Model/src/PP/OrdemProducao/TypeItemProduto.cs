/*
 * Product kind bits, finished 1 and in-process 2; eTodos, 0xff, covers both.
 */
namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    public enum TypeItemProduto
    {
        eAcabado = 1 << 0,
        eEmProcesso = 1 << 1,
        eTodos = 0xff
    }
}
