/*
 * Purchase indicator input: two lists of string date pairs with references, one for the purchase
 * cycle and one for delivery time.
 */
using System.Collections.Generic;


namespace WKLMineracaoDados.IndicadorCompra
{
    public class DadosCicloCompra
    {
        public string DataEntrada;
        public string DataSolicitacao;
        public uint PonteiroFilial;
    }

    public class DadosTempoMedioEntrega
    {
        public string DataEntrada;
        public string DataEnvioEmail;
        public uint PonteiroFornecedor;
        public uint PonteiroFilial;
    }

    public class DadosIndicadoresCompras
    {
        public List<DadosCicloCompra> ListaCicloCompras;
        public List<DadosTempoMedioEntrega> ListaTempoMedioEntrega;
    }
}
