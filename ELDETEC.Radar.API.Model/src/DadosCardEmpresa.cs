/*
 * Builds a greeting card holding a user greeting, a message, a logo string and a list of
 * DadosCardEmpresaAcao items, each with description, origin and integer quantity.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosCardEmpresaAcao
    {
        /// <summary>
        /// Leaves every property at its default, which allows building the item through an object
        /// initializer.
        /// </summary>
        public DadosCardEmpresaAcao()
        {

        }

        /// <summary>
        /// Fills all three properties at once, in the order description, origin, quantity.
        /// </summary>
        public DadosCardEmpresaAcao(String desc, String origem, Int32 quantidade)
        {
            this.Descricao = desc;
            this.Origem = origem;
            this.Quantidade = quantidade;
        }

        public string Descricao { get; set; }
        public string Origem { get; set; }
        public int Quantidade { get; set; }
    }

    public class DadosCardEmpresa
    {
        public string SaudacaoUsuario { get; set; }
        public string Mensagem { get; set; }
        public string Logotipo { get; set; }
        public List<DadosCardEmpresaAcao> AguardandoAcao { get; set; }
    }
}
