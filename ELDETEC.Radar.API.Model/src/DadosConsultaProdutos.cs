/*
 * Paged lookup result of product rows: an id, a one-character type, a code, a name, a
 * classification, and three grade ids with their descriptions.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaProdutosConteudo
  {
    public int ID { get; set; }
    /// <summary>
    /// There are three fixed grade slots rather than a list. A slot that is not set stays 0 and
    /// keeps a null description.
    /// </summary>
    public int IDGrade1 { get; set; }
    public int IDGrade2 { get; set; }
    public int IDGrade3 { get; set; }
    public Char Tipo { get; set; }
    public string Codigo { get; set; }
    public string Nome { get; set; }
    public string DescricaoGrade1 { get; set; }
    public string DescricaoGrade2 { get; set; }
    public string DescricaoGrade3 { get; set; }
    public string Classificacao { get; set; }
  }

  public class DadosConsultaProdutos : DadosConsulta
  {
    public List<DadosConsultaProdutosConteudo> Conteudo { get; set; }
  }
}
