using System;

namespace ELDETEC.Radar.API.Model
{   
    /// <summary>
    /// Classe utilizada para filtrar o resultado das mensagens de uma thread específica
    /// </summary>
    public class MIKMensagensFiltro
    {
        /// <summary>
        /// Paging values are unsigned, so zero is the lowest value that can be sent.
        /// </summary>
        public string ThreadId { get; set; }
        public uint NumPagina { get; set; }
        public uint QtdItens { get; set; }
    }

    /// <summary>
    /// Classe utilizada para representar uma resposta de uma thread específica
    /// </summary>
    public class MIKMensagem
    {
        /// <summary>
        /// String and string name the same type.
        /// </summary>
        public String Pergunta { get; set; } 
        public string Resposta { get; set; }
        public string DataHora { get; set; }
        /// <summary>
        /// Defaults to false when not sent.
        /// </summary>
        public bool Comando { get; set; }
    }

    /// <summary>
    /// Classe utilizada para receber o resutado de uma resposta
    /// </summary>
    public class MIKResposta
    {
        public string Resposta { get; set; }
        public string DataHora { get; set; }
    }
}
