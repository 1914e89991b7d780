/*
 * One column setting: the property name, its description and a flag that marks it sortable.
 */
namespace ELDETEC.Radar.API.Model
{
  public class DadosConfiguracaoColuna
  {
    public int ID { get; set; }
    public string Propriedade { get; set; }
    public string Descricao { get; set; }
    public bool Ordenavel { get; set; }
  }
}
