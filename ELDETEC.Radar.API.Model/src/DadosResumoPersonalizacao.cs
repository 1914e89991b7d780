using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de confirmação de uma personalização pendente
    /// </summary>
    public class DadosConfirmacaoPersonalizacao
    {
        /// <summary>
        /// Identificador
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Mensagem descritiva da personalização
        /// </summary>
        public string Mensagem { get; set; }

        /// <summary>
        /// Indica se a personalização será aplicada na base do cliente ou não
        /// </summary>
        public bool Aplicar { get; set; }
    }

    /// <summary>
    /// Dados de retorno do serviço de resumo de personalizações pendentes
    /// </summary>
    public class DadosResumoPersonalizacao
    {
        /// <summary>
        /// Resumo das personalizações
        /// </summary>
        public string Resumo { get; set; }

        /// <summary>
        /// Lista de personalizações
        /// </summary>
        public List<DadosConfirmacaoPersonalizacao> Mensagens { get; set; }
    }
}
