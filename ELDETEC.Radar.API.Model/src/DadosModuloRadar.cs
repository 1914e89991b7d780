namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de módulo de radar
    /// </summary>
    public class DadosModuloRadar
    {
        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="nome">Nome do módulo</param>
        /// <param name="valor">Valor do módulo</param>
        public DadosModuloRadar(string nome, uint valor)
        {
            // There is no parameterless constructor, so every instance needs a name and a value.
            Nome = nome;
            Valor = valor;
        }

        /// <summary>
        /// Nome do Módulo
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Valor do módulo
        /// </summary>
        public uint Valor { get; set; }

    }
}
