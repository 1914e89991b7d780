/*
 * Paged result whose content is a bare list of unsigned ids.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaContasBase : DadosConsulta
  {
    public List<UInt32> Conteudo { get; set; }
  }
}
