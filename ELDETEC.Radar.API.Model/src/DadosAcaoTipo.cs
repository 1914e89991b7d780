using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe para representar os dados de um tipo de ação (Relacionamento, LigCurta, Email, Reuniao)
    /// </summary>
    public class DadosAcaoTipo
    {
        /// <summary>
        /// Código do tipo da ação
        /// </summary>
        public uint TipoAtividade { get; set; }

        /// <summary>
        /// Descrição do tipo da ação
        /// </summary>
        public string DescricaoAtividade { get; set; }

        /// <summary>
        /// Lista com os detalhes das ações de um tipo específico
        /// </summary>
        public List<DadosAcao> Acoes { get; set; }
    }
}
