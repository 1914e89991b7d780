/*
 * A production-order mining result: the order list plus a separate Int64 demand count; this type
 * is distinct from the progress DadosCLI.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados;
using WKLMineracaoDados.OrdemProducao;

namespace WKLMineracaoDados.OrdemProducao
{
    public class DadosCLI
    {
        public List<DadosOrdemProducaoCLI> ListaOrdemProducao;

        public Int64 QntdDemandasProducao;
    }
}
