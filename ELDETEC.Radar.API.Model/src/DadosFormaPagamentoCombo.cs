namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// A payment method as an option of a combo box.
    /// </summary>
    public class DadosFormaPagamentoCombo
    {
        public int ID { get; set; }
        public string Descricao { get; set; }
    }
}
