/*
 * A lone row shape of id, code and description.
 */
namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaSecoesProducaoConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Descricao { get; set; }
  }
}
