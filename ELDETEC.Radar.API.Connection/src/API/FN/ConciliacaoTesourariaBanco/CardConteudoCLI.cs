/*
 * The reconciliation card's content: account count, overall share, a flag for failed service runs,
 * the banks and the service runs.
 */
using System.Collections.Generic;

namespace API.FN.ConciliacaoTesourariaBanco
{
    public class CardConteudoCLI
    {
        public uint NumeroContas;

        public long PorcentagemConciliado;

        public bool ErroAvisoExecucoesServicos;

        public List<CardBancoCLI> Bancos;

        public List<CardExecucaoServicoCLI> ExecucoesServicos;
    }
}
