/*
 * Groups cards under one name and front-end type; Cards stays null until it is assigned.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosCardModulo
  {
    public string Nome { get; set; }
    public ETipoCardFrontEnd Tipo { get; set; }
    public List<DadosCard> Cards { get; set; }
  }
}
