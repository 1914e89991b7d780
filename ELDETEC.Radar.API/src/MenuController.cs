/*
 * Exposes the menu tree, a user's favorite and recent menu entries, a text search over menus and
 * analytics collection as authenticated endpoints under v1/menus. Each action gets the shared
 * routine object from GetBaseParaRotinas, which carries the caller's token and request id.
 * GetAcessoCore then hands out the domain object that does the work: menu, favorites, recents or
 * analytics. Reads create an empty list, pass it by ref and return whatever the variable holds
 * afterwards, while writes return an empty 200.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Authorization;

using System.Collections.Generic;

using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    [ApiController]
    [Route("v1/menus")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class MenuController : WKControllerBase
    {
        [HttpGet]
        [ProducesResponseType(typeof(DadosMenu), 200)]
        public IActionResult BuscaMenuAreas()
        {
            List<DadosMenu> menus = new List<DadosMenu>();
            // menus is passed by ref, so BuscaMenuAreas may fill this list or replace it; the list
            // the variable points to after the call is what gets serialized.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMenu().BuscaMenuAreas(ref menus);
            return Ok(menus);
        }
        [HttpGet("{id}")]
        [ProducesResponseType(typeof(DadosMenu), 200)]
        public IActionResult BuscaMenuByID(uint id)
        {
            // BuscaMenuByIDs takes a list of ids, so the single route id is wrapped in a one-item
            // list; GET v1/menus/5 sends [5] and answers with a list, not a single object.
            List<uint> ids = new List<uint>();
            ids.Add(id);

            List<DadosMenu> dadosMenus = new List<DadosMenu>();
            GetBaseParaRotinas().GetAcessoCore().GetDominioMenu().BuscaMenuByIDs(ids, ref dadosMenus);
            return Ok(dadosMenus);
        }
        [HttpGet("{id}/dropdown")]
        [ProducesResponseType(typeof(DadosMenu), 200)]
        public IActionResult BuscaRelacionamentosByParentID(uint id)
        {
            List<DadosMenu> menus = new List<DadosMenu>();
            // For GET v1/menus/5/dropdown, 5 is handed to BuscaMenuRelacionamentoByID as the
            // parent id.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMenu().BuscaMenuRelacionamentoByID(id, ref menus);
            return Ok(menus);
        }
        [HttpPost("favoritos")]
        public IActionResult AdicionaFavorito([FromBody] DadosIDMenu dadosID)
        {
            // Only the ID field of the body is passed on; the recents endpoint takes the same
            // DadosIDMenu shape.
            GetBaseParaRotinas().GetAcessoCore().GetDominioProcessosFavoritos().Adiciona(dadosID.ID);
            return Ok();
        }
        [HttpGet("favoritos")]
        [ProducesResponseType(typeof(DadosProcessosGrupos), 200)]
        public IActionResult LeFavoritos()
        {
            List<DadosProcessosGrupos> dadosFavoritos = new List<DadosProcessosGrupos>();
            GetBaseParaRotinas().GetAcessoCore().GetDominioProcessosFavoritos().Le(ref dadosFavoritos);
            return Ok(dadosFavoritos);
        }
        [HttpPost("favoritos/pastas")]
        public IActionResult GravaFavoritos([FromBody] DadosProcessosFavoritos dadosFavoritos)
        {
            // A null Grupos reaches Grava as null.
            List<DadosProcessosGrupos> grupos = dadosFavoritos.Grupos;
            // A property can't be passed by ref, so the local grupos is passed instead; if Grava
            // reassigns it, dadosFavoritos.Grupos still holds the old list.
            GetBaseParaRotinas().GetAcessoCore().GetDominioProcessosFavoritos().Grava(ref grupos);
            return Ok();
        }
        [HttpDelete("favoritos/{id}")]
        public IActionResult RemoveFavorito(uint id)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioProcessosFavoritos().Remove(id);
            return Ok();
        }
        [HttpDelete("favoritos")]
        public IActionResult RemoveTodosFavoritos()
        {
            // DELETE v1/menus/favoritos without an id clears all favorites, while favoritos/{id}
            // removes a single entry.
            GetBaseParaRotinas().GetAcessoCore().GetDominioProcessosFavoritos().RemoveTodos();
            return Ok();
        }
        [HttpPost("recentes")]
        public IActionResult AdicionaRecente([FromBody] DadosIDMenu dadosID)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioProcessosRecentes().Adiciona(dadosID.ID);
            return Ok();
        }
        [HttpGet("recentes")]
        public IActionResult LeRecentes()
        {
            List<DadosMenu> menus = new List<DadosMenu>();
            GetBaseParaRotinas().GetAcessoCore().GetDominioProcessosRecentes().Le(ref menus);
            return Ok(menus);
        }
        [HttpDelete("recentes")]
        public IActionResult RemoveTodosRecentes()
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioProcessosRecentes().RemoveTodos();
            return Ok();
        }
        [HttpGet("busca")]
        public IActionResult PesquisaMenus(string texto)
        {
            List<DadosMenu> menus = new List<DadosMenu>();
            // texto is bound from the query string, e.g. GET v1/menus/busca?texto=nota.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMenu().PesquisaMenu(texto, ref menus);
            return Ok(menus);
        }
        [HttpPost("analytics")]
        public IActionResult GravaAnalytics([FromBody] DadosAnalyticsMenu dadosAnalytics)
        {
            // The four analytics endpoints pass their bodies unchanged to separate Grava methods
            // of the analytics domain and return no data.
            GetBaseParaRotinas().GetAcessoCore().GetDominioAnalytics().GravaColetaMenu(dadosAnalytics);
            return Ok();
        }

        [HttpPost("analyticsEvento")]
        public IActionResult GravaAnalyticsEvento([FromBody] DadosAnalyticsEvento dadosAnalyticsEvento)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioAnalytics().GravaEvento(dadosAnalyticsEvento);
            return Ok();
        }

        [HttpPost("analyticsHardware")]
        public IActionResult GravaAnalyticsHardware([FromBody] DadosAnalyticsHardware dadosAnalyticsHardware)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioAnalytics().GravaColetaHardware(dadosAnalyticsHardware);
            return Ok();
        }

        [HttpPost("analyticsOportunidadeVenda")]
        public IActionResult GravaAnalyticsOportunidadeVenda([FromBody] DadosAnalyticsOportunidadeVenda dadosAnalyticsOportunidadeVenda)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioAnalytics().GravaOportunidadeVenda(dadosAnalyticsOportunidadeVenda);
            return Ok();
        }
    }
}
