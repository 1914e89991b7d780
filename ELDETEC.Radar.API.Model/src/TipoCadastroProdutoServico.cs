/*
 * Same members and numbers as TipoCadastroConta, for products and services.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum TipoCadastroProdutoServico
    {
        Invalido = 0,
        Titulo = 1,
        Analitico = 2
    }
}
