using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ELDETEC.Radar.API.Model;
using WKLConfiguracaoMenu;
using DadosMenu = ELDETEC.Radar.API.Model.DadosMenu;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The menu tree shipped with the program (Configuracao/ConfiguracaoMenu.json), each item with
    /// the user's lock and favourite flag.
    /// </summary>
    public class DominioMenu : DominioCoreBase
    {
        public DominioMenu(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public void BuscaMenuAreas(ref List<DadosMenu> dadosMenu)
        {
            List<DadosModuloRadar> modulos = new List<DadosModuloRadar>();
            _baseParaRotinas.GetAcessoCore().GetDominioDataBase().BuscaModulos(ref modulos);
            HashSet<uint> favoritos = _baseParaRotinas.GetAcessoCore().GetDominioProcessosFavoritos().LeIDs();
            DominioAcessosCore acessos = _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore();

            // An item without permissions of its own takes its parent's module and lock.
            DadosMenu Converte(DadosMenuItem item, DadosMenu pai)
            {
                var menu = new DadosMenu
                {
                    ID = Convert.ToUInt32(item.ID),
                    Title = item.Nome,
                    Type = Enum.TryParse(item.Tipo, out TypeMenu tipo) ? tipo : TypeMenu.Invalido,
                    Icon = item.Icone,
                    Path = item.Caminho,
                    Component = item.Componente,
                    Page = item.Pagina,
                    Container = item.Container,
                    URLHelp = item.URLHelp,
                    DescricaoAdicional = item.DescricaoAdicional,
                    CaminhoAdicional = item.CaminhoAdicional,
                    Args = item.Parametros?.Select(p => p.Key + "=" + p.Value).ToList(),
                    AccessLock = pai?.AccessLock ?? TypeLock.Nenhum,
                    Modulo = pai?.Modulo ?? 0
                };
                menu.Area = pai?.Area ?? menu.ID;
                if (item.Permissoes?.Count > 0)
                {
                    // The item opens when any of its permissions grants it; else the first one locks it.
                    var verificacoes = item.Permissoes.Select(p =>
                    {
                        uint modulo = modulos.FirstOrDefault(m => string.Equals(m.Nome, p.Modulo, StringComparison.OrdinalIgnoreCase))?.Valor ?? 0;
                        return (Modulo: modulo, Bloqueio: acessos.VerificaAcesso(modulo, Convert.ToUInt32(p.Valor)));
                    }).ToList();
                    var decisiva = verificacoes.FirstOrDefault(v => v.Bloqueio == TypeLock.Nenhum, verificacoes[0]);
                    menu.Modulo = decisiva.Modulo;
                    menu.AccessLock = decisiva.Bloqueio;
                }
                // A module not licensed is shown as a trial where the configuration offers one.
                if (menu.AccessLock == TypeLock.Personalizacao && item.Parametros?.Any(p => p.Key == "Trial") == true)
                    menu.AccessLock = TypeLock.Trial;
                menu.ModuloBloqueio = menu.AccessLock == TypeLock.Personalizacao || menu.AccessLock == TypeLock.Trial ? menu.Modulo : 0;
                menu.Favorite = favoritos.Contains(menu.ID);
                menu.Children = item.Itens?.Select(i => Converte(i, menu)).ToList();
                return menu;
            }

            foreach (DadosMenuItem item in UtilJSON.LeConfiguracao<WKLConfiguracaoMenu.DadosMenu>("ConfiguracaoMenu").Itens)
                dadosMenu.Add(Converte(item, null));
        }

        /// <summary>
        /// The items of the tree with these IDs, in the order of the IDs; unknown IDs are skipped.
        /// </summary>
        public void BuscaMenuByIDs(List<uint> ids, ref List<DadosMenu> dadosMenus)
        {
            List<DadosMenu> menus = LeMenus();
            dadosMenus.AddRange(ids.Select(id => menus.FirstOrDefault(m => m.ID == id)).Where(m => m != null));
        }

        public void BuscaMenuRelacionamentoByID(uint id, ref List<DadosMenu> dadosMenu)
        {
            dadosMenu.AddRange(LeMenus().FirstOrDefault(m => m.ID == id)?.Children ?? new List<DadosMenu>());
        }

        /// <summary>
        /// The items whose title or additional description holds the text (any case or accent).
        /// </summary>
        public void PesquisaMenu(string texto, ref List<DadosMenu> dadosMenu)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return;
            CompareInfo comparacao = CultureInfo.InvariantCulture.CompareInfo;
            CompareOptions opcoes = CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace;
            dadosMenu.AddRange(LeMenus().Where(m => comparacao.IndexOf(m.Title ?? "", texto.Trim(), opcoes) >= 0
                || comparacao.IndexOf(m.DescricaoAdicional ?? "", texto.Trim(), opcoes) >= 0));
        }

        /// <summary>
        /// Every item of the tree, parents before their children.
        /// </summary>
        public static List<DadosMenu> Planifica(List<DadosMenu> menus)
        {
            return menus.SelectMany(m => new[] { m }.Concat(Planifica(m.Children ?? new List<DadosMenu>()))).ToList();
        }

        private List<DadosMenu> LeMenus()
        {
            List<DadosMenu> arvore = new List<DadosMenu>();
            BuscaMenuAreas(ref arvore);
            return Planifica(arvore);
        }
    }
}
