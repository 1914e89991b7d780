using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Item de liberação de um preview feature
    /// </summary>
    public class DadosPreviewFeatureItem
    {
        /// <summary>
        /// Recurso em preview
        /// </summary>
        public EWKRadarPreviewFeature PreviewFeature { get; set; }

        /// <summary>
        /// Indica se o recurso está liberado
        /// </summary>
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// Dados de integração entre o Radar e o procedimento de log dos preview features
    /// </summary>
    public class DadosPreviewFeature
    {
        /// <summary>
        /// Código do cliente
        /// </summary>
        public int ClienteID { get; set; }

        /// <summary>
        /// Lista de pares chave-valor com os items a serem atualizados no status de 
        /// liberação dos recursos
        /// </summary>
        public List<DadosPreviewFeatureItem> ListaPreviewFeatures { get; set; }
    }

    /// <summary>
    /// Dados de integração entre o Radar e o procedimento de log dos preview features,
    /// em relação a consultas de status de liberação dos recursos
    /// </summary>
    public class DadosConsultaPreviewFeature
    {
        /// <summary>
        /// Código do cliente
        /// </summary>
        public int ClienteID { get; set; }

        /// <summary>
        /// Lista dos recursos consultados
        /// </summary>
        public List<EWKRadarPreviewFeature> ListaPreviewFeatures { get; set; }

    }
}
