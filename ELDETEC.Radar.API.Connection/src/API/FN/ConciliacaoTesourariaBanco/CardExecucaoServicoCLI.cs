/*
 * One service run as read from table ExecucoesServicos. The reconciliation card keeps only runs
 * whose NomeConta matches the name of a listed account.
 */
namespace API.FN.ConciliacaoTesourariaBanco
{
    public class CardExecucaoServicoCLI
    {
        public uint Id;

        public string NomeConta;

        public string MensagemStatus;

        public string Status;

        public string TipoServico;

        public string DataHoraExecucao;

        public bool ErroExecucao;
    }
}
