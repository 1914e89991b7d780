/*
 * Base class for the API controllers. It reads request headers to get the bearer token and the
 * user and to decide which ProducerBase the domain calls run against. GetBaseParaRotinas picks
 * that producer for each request from the company header first, then the connection header, then
 * the URL path.
 */
using System;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Core;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API
{
    public class WKControllerBase : ControllerBase
    {
        /// <summary>
        /// Lazily matches up to the first slash after "grids"; for example, "/v1/gridsadmin/x"
        /// gives "gridsadmin/".
        /// </summary>
        protected readonly Regex gridRegex = new Regex(@"Grids(.*?)\/", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        protected long GetIdBaseDados()
        {
            return 0;
        }

        protected string GetTokenFromHeader()
        {
            string headerAuthorization = this.Request.Headers["Authorization"];

            // "Bearer abc" splits into "" and " abc", giving "abc"; a missing header, or one
            // without "Bearer", gives null.
            string[] partes = headerAuthorization?.Split("Bearer");

            return partes != null && partes.Length > 1 ? partes[1]?.Trim() : null;
        }

        protected string GetUsuario()
        {
            string headerAuthorization = this.Request.Headers["Authorization"];

            if (string.IsNullOrEmpty(headerAuthorization))
            {
                return null;
            }

            // The whole header, prefix included, goes to the decoder.
            return Authentication.GetDecodedJwt(headerAuthorization).Usuario;
        }

        protected ProducerBase GetBaseParaRotinas()
        {
            ProducerBase retorno = null;

            string headerEmpresa = this.Request.Headers[ConstantesSessao.EMPRESA];
            string headerConnection = this.Request.Headers[ConstantesSessao.CONNECTION];

            EDominiosParametros tipoBase = EDominiosParametros.Producao;

            // The company id must parse as a positive uint; "0" or non-numeric text falls through
            // to the connection header.
            if (!string.IsNullOrWhiteSpace(headerEmpresa) && (uint.TryParse(headerEmpresa, out var idEmpresa) && idEmpresa > 0))
            {
                retorno = new ProducerBase(idEmpresa);
            }
            else if (!string.IsNullOrWhiteSpace(headerConnection) && (Enum.TryParse(headerConnection, true, out tipoBase)))
            {
                // The connection header must name an EDominiosParametros member, matched ignoring
                // case.
                retorno = new ProducerBase(tipoBase);
            }
            else
            {
                string urlPath = base.Request.Path.Value.ToLower();
                Match matchGrid = gridRegex.Match(urlPath);

                if (matchGrid.Success)
                {
                    string grid = matchGrid.Value;

                    // Principal == Grids0/ || GridsAdmin/
                    if (string.Equals(grid, "Grids0/", StringComparison.OrdinalIgnoreCase) || string.Equals(grid, "GridsAdmin/", StringComparison.OrdinalIgnoreCase))
                    {
                        retorno = new ProducerBase(tipoBase);
                    }
                }
            }

            // Without a company id, a valid connection header or a main grid path, the
            // parameterless ProducerBase is used.
            return retorno ?? new ProducerBase();
        }
    }
}
