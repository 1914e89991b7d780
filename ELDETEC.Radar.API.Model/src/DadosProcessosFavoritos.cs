using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de processos favoritos
    /// </summary>
    public class DadosProcessosFavoritos
    {
        /// <summary>
        /// Construtor da classe de dados
        /// </summary>
        public DadosProcessosFavoritos() { }

        /// <summary>
        /// Sobrecarga do construtor da classe de dados utilizada para retornar os dados dos favoritos sincronizados
        /// com os dados da consulta de árvore do menu (caso algum dos favoritos tenha algum nó que não esteja mais disponível para
        /// acesso na árvore de menus, os dados dele não são retornados)
        /// </summary>
        /// <param name="dadosFavoritos">Dados de favoritos a serem sincronizados com o que está disponível na árvore de menus</param>
        /// <param name="dadosMenus">Lista de menus disponíveis para consulta pelo usuário logado</param>
        public DadosProcessosFavoritos(DadosProcessosFavoritos dadosFavoritos, List<DadosMenu> dadosMenus)
        {
            // Throws NullReferenceException if dadosFavoritos is null.
            Usuario = dadosFavoritos.Usuario;
            // Always starts an empty list, so Grupos is never null after this constructor, even
            // when the source has none.
            Grupos = new List<DadosProcessosGrupos>();
            if (dadosFavoritos.Grupos != null)
            {
                // Groups are copied in order, and each group's Nome, EhPasta and EhExpandido flags
                // are kept.
                foreach (var grupoVazio in dadosFavoritos.Grupos)
                {
                    var grupo = new DadosProcessosGrupos();
                    grupo.EhPasta = grupoVazio.EhPasta;
                    grupo.EhExpandido = grupoVazio.EhExpandido;
                    grupo.Nome = grupoVazio.Nome;
                    grupo.Menus = new List<DadosMenu>();
                    // A group whose Menus is null throws here; only Grupos itself is null-checked.
                    foreach (DadosMenu menuVazio in grupoVazio.Menus)
                    {
                        // Matches by ID against the available tree and keeps the full menu object
                        // from that tree. If duplicate IDs exist, the first match wins.
                        DadosMenu menuPreenchido = dadosMenus.FirstOrDefault(m => m.ID == menuVazio.ID);
                        // Favourites missing from the available menus are dropped. For example,
                        // saved IDs 3 and 7 with only 3 available leave one menu in the group.
                        if (menuPreenchido != null)
                        {
                            grupo.Menus.Add(menuPreenchido);
                        }
                    }
                    // Groups are kept even when every menu was filtered out, so empty groups can
                    // appear in the result.
                    this.Grupos.Add(grupo);
                }
            }
        }

        /// <summary>
        /// Ponteiro do usuário que tem menus marcados como favoritos
        /// </summary>
        public uint Usuario { get; set; }

        /// <summary>
        /// Grupos de favoritos criados pelo usuário
        /// </summary>
        public List<DadosProcessosGrupos> Grupos { get; set; }
    }

    /// <summary>
    /// Dados de grupos de processos favoritos
    /// </summary>
    public class DadosProcessosGrupos
    {
        /// <summary>
        /// Nome da pasta de favoritos
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Indica se o grupo é uma pasta de favoritos
        /// </summary>
        public bool EhPasta { get; set; }

        /// <summary>
        /// Indica se a pasta está expandida ou não
        /// </summary>
        public bool EhExpandido { get; set; }

        /// <summary>
        /// Menus contidos na pasta
        /// </summary>
        public List<DadosMenu> Menus { get; set; }
    }
}
