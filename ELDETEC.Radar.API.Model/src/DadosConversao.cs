namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de identificação da conversão de empresa
    /// </summary>
    public class DadosConversao
    {
        /// <summary>
        /// Indica se a empresa deve ser convertida
        /// </summary>
        public bool ConverterEmpresa { get; set; }

        /// <summary>
        /// Indica se deve ser realizado backup antes da conversão
        /// </summary>
        public bool RealizarBackup { get; set; }

        /// <summary>
        /// Local onde o backup será gravado
        /// </summary>
        public string LocalBackup { get; set; }

        /// <summary>
        /// Empresa a ser convertida
        /// </summary>
        public string EmpresaConversao { get; set; }
    }
}
