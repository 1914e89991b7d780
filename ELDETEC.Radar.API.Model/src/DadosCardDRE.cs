using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe genérica de apoio dos cards do DRE
    /// </summary>
    public class DadosCardDRE
    {

        /// <summary>
        /// ID camada controle ->1: Balancetes;2:Extrato bancário;3:Fluxo de caixa;4:DFC (Fluxo de Caixa por Competência;5:DMPL;6:DRE
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// LABEL de cada card
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// O valor de acordo com as informações enviadas
        /// </summary>
        public string Valor { get; set; }

        /// <summary>
        /// Valor para poder ter certeza que este campo não tem valor algum..
        /// </summary>
        public string maxValor { get; set; }
    }

    /// <summary>
    /// Classe generica de apoio no card do DRE Detalhado
    /// </summary>
    public class DadosCardDREDetalhado
    {
        /// <summary>
        /// ID para indentificar qual card estamos chamando ele..
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Nome que será usado no card.. LABEL
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Valor recuperado no XML
        /// </summary>
        public string Valor { get; set; }

        /// <summary>
        /// Valor para ser usado em comparativo..
        /// </summary>
        public string ValorComparacao { get; set; }

        /// <summary>
        /// Deferença antre os dois cards..
        /// </summary>
        public string Diferenca { get; set; }

        /// <summary>
        /// Porcentagem da variação..
        /// </summary>
        public string Variacao { get; set; }

    }

    /// <summary>
    /// Classe genérica de apoio dos cards para retorno..
    /// </summary>
    public class DadosListaCardDRE : DadosCardBase
    {
        /// <summary>
        /// Utilizado para popular os CardDRE.. 
        /// </summary>
        public List<DadosCardDRE> Dados { get; set; }
    }

    /// <summary>
    /// Classe generica de apoio no card DRE 
    /// </summary>
    public class DadosListaCardDREDetalhado : DadosCardBase
    {
        /// <summary>
        /// Utilizado para popular os DREDetalhes
        /// </summary>
        public List<DadosCardDREDetalhado> Dados { get; set; }
    }
}
