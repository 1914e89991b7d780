/*
 * Holds a cedente lookup result as plain data: one class carries a single record's fields, and
 * another extends DadosConsulta with a list of such records.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosConsultaCedenteConteudo
    {
        public int ID { get; set; }
        public string Nome { get; set; }
        public string Codigo { get; set; }
        public string Fantasia { get; set; }
        public string Classificacao { get; set; }
        public string CnpjCpf { get; set; }
        public string UF { get; set; }
        public string Municipio { get; set; }
        public string InscricaoEstadual { get; set; }
        public string InscricaoEstadual_Produtor { get; set; }        
        public string SimplesNacional { get; set; }
        public string Telefone1 { get; set; }
    }

    public class DadosConsultaCedente : DadosConsulta
    {
        /// <summary>
        /// Starts as null, not empty, until assigned, so readers must check for null before
        /// iterating.
        /// </summary>
        public List<DadosConsultaCedenteConteudo> Conteudo { get; set; }
    }
}
