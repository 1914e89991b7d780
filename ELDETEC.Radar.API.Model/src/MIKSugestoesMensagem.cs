using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe responsável por retornar as sugestões de próximas perguntas a serem realizadas
    /// </summary>
    public class MIKSugestoesMensagem
    {
        /// <summary>
        /// Objeto que irá identificar o tópico de qual o conteúdo trata
        /// </summary>
        public string TopicoAtual { get; set; }

        /// <summary>
        /// Objeto que irá trazer a lista de todas as sugestões de perguntas
        /// </summary>
        public List<string> Perguntas { get; set; }
    }
}
