using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using API;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLConfiguracaoMenu;

namespace ELDETEC.Radar.API.Connection
{
	/// <summary>
	/// The shortcuts typed on the dashboard: each is the component of a screen of the menu.
	/// </summary>
	public class DominioAtalhosRadar : DominioEmpresarialBase
    {
		public DominioAtalhosRadar(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }

		/// <summary>
		/// The menu item (ConfiguracaoMenu) whose component is the shortcut (any case), with its lock;
		/// NotFound when there is none.
		/// </summary>
		public HttpStatusCode RetornaTelaComBaseNoAtalho(string atalho, ref DadosAtalhoRadar dadosAtalho)
		{
			DadosMenuItem item = Itens(UtilJSON.LeConfiguracao<WKLConfiguracaoMenu.DadosMenu>("ConfiguracaoMenu").Itens)
				.FirstOrDefault(i => !string.IsNullOrEmpty(i.Componente) && string.Equals(i.Componente, atalho?.Trim(), StringComparison.OrdinalIgnoreCase));
			if (item == null)
				return HttpStatusCode.NotFound;

			uint id = Convert.ToUInt32(item.ID);
			dadosAtalho.Id = (int)id;
			dadosAtalho.Component = item.Componente;
			dadosAtalho.Type = Enum.TryParse(item.Tipo, true, out TypeMenu tipo) ? tipo : TypeMenu.Invalido;
			dadosAtalho.Args = (item.Parametros ?? new List<DadosMenuParametro>()).Select(p => p.Value).ToArray();
			// The lock is the menu item's own (DominioMenu's rule).
			var menus = new List<Model.DadosMenu>();
			_baseParaRotinas.GetAcessoCore().GetDominioMenu().BuscaMenuByIDs(new List<uint> { id }, ref menus);
			dadosAtalho.accessLock = menus.FirstOrDefault()?.AccessLock ?? TypeLock.Nenhum;
			return HttpStatusCode.OK;
		}

		private static IEnumerable<DadosMenuItem> Itens(List<DadosMenuItem> itens)
		{
			return (itens ?? new List<DadosMenuItem>()).SelectMany(i => new[] { i }.Concat(Itens(i.Itens)));
		}
    }
}
