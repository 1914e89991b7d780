/*
 * Sales-margin breakdown axis: period, product, customer, representative, salesperson or
 * UFCliente.
 */
namespace ELDETEC.Radar.API.Model.FT.MargemVendas
{
    public enum ETipoAnalise
    {
        Periodo = 0,
        Produtos = 1,
        Clientes = 2,
        Representantes = 3,
        Vendedores = 4,
        UFCliente = 5
    }
}
