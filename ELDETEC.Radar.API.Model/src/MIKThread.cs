namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Payload for sending a question to the thread named by IdThread.
    /// </summary>
    public class MIKEnvioMensagem
    {
        public string Pergunta { get; set; }
        public string IdThread { get; set; }
    }

    /// <summary>
    /// Classe utilizada para receber o resutado de uma thread
    /// </summary>
    public class MIKThread
    {
        /// <summary>
        /// Thread id is text, matching MIKMensagensFiltro.ThreadId and MIKEnvioMensagem.IdThread.
        /// </summary>
        public string Id { get; set; }
        public string Assunto { get; set; }
        /// <summary>
        /// DataHora da ultima interação no chat, seja ela uma resposta ou pergunta
        /// </summary>
        public string DataHoraUltimaInteracao { get; set; }
    }

    /// <summary>
    /// Classe utilizada para criar uma nova thread
    /// </summary>
    public class MIKThreadCriacao
    {
        /// <summary>
        /// Only the subject is sent when creating a thread.
        /// </summary>
        public string Assunto { get; set; }
    }

    /// <summary>
    /// Classe utilizada para filtrar o resultado das threads
    /// </summary>
    public class MIKThreadFiltro
    {
        public string Assunto { get; set; }
        /// <summary>
        /// Unsigned paging values, so zero is the lowest that can be sent.
        /// </summary>
        public uint NumPagina { get; set; }
        public uint QtdItens { get; set; }
    }

    /// <summary>
    /// Classe utilizada para enviar o assunto da thread a ser atualizado
    /// </summary>
    public class MIKThreadAtualizacao
    {
        /// <summary>
        /// Only the subject can be changed through this payload.
        /// </summary>
        public string Assunto { get; set; }
    }
}
