/*
 * Shapes the freight quotation card: CardNET extends the shared card base with a page of items and
 * its paging data. Each item holds an id, a key, a description, a UF, and its quantity, value and
 * percentage as strings.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.FT.CotacaoFrete
{
	public class ItemCardNET
	{
		public uint			Id { get; set; }
		public string?		Chave { get; set; }
		public string?		Descricao { get; set; }
	    public string?		UF { get; set; }
		public string?		Quantidade { get; set; }
		public string?		Valor { get; set; }
		public string?		Percentual { get; set; }
	}

	public class CardNET : CardBaseNET
	{
		public List<ItemCardNET>?	Itens { get; set; }
		public DadosConsultaPaginacao?	Paginacao { get; set; }
	}
}
