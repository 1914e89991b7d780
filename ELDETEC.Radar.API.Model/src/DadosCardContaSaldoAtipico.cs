/*
 * Defines an account row, a paged list wrapper that adds DadosConsultaPaginacao to the CardBaseNET
 * TipoCard, and a filter giving page number and item count.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosCardContaSaldoAtipico
    {
        public uint Id { get; set; }
        public string Descricao { get; set; }
        public string Valor { get; set; }
        public string NumeroConta { get; set; }
        public string Classificacao { get; set; }
    }

    public class DadosListaCardContaSaldoAtipico : CardBaseNET
    {
        public List<DadosCardContaSaldoAtipico> Dados { get; set; }
        public DadosConsultaPaginacao Paginacao { get; set; }
    }

    public class DadosCardContaSaldoAtipicoFiltro
    {
        /// <summary>
        /// Neither value has a default here, so both are zero unless the caller sets them.
        /// </summary>
        public int NumPagina { get; set; }
        public int QtdItens { get; set; }
    }
}
