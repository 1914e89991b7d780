using System;
using System.Collections.Generic;
using System.Text;
using ELDETEC.Radar.API.Model;
using Microsoft.AspNetCore.Http;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;

namespace ELDETEC.Radar.API.Core.Services
{
    /// <summary>
    /// Issues and reads the session JWT. Its claims (usuario, empresa, sessao) are what
    /// WKBaseParaRotinas reads for the domain classes.
    /// </summary>
    public static class TokenService
    {
        /// <summary>
        /// HMAC-SHA256 signing key (setting Token:Chave), at least 32 characters.
        /// </summary>
        public static string Chave { get; set; }

        private static SymmetricSecurityKey GetChave()
        {
            return new SymmetricSecurityKey(Encoding.UTF8.GetBytes(Chave ?? ""));
        }

        public static string GenerateTokenAPI(DadosProfiler profiler)
        {
            var descritor = new SecurityTokenDescriptor
            {
                Claims = new Dictionary<string, object>
                {
                    ["usuario"] = (long)profiler.Usuario.Ponteiro,
                    ["apelido"] = profiler.Usuario.Username,
                    ["empresa"] = profiler.Empresa,
                    ["sessao"] = (long)profiler.Sessao
                },
                Expires = DateTime.UtcNow.AddHours(12),
                SigningCredentials = new SigningCredentials(GetChave(), SecurityAlgorithms.HmacSha256)
            };
            return new JsonWebTokenHandler().CreateToken(descritor);
        }

        public static TokenValidationParameters GetValidationParameters()
        {
            return new TokenValidationParameters
            {
                ValidateIssuerSigningKey = true,
                IssuerSigningKey = GetChave(),
                ValidateIssuer = false,
                ValidateAudience = false,
                ValidateLifetime = true,
                ClockSkew = TimeSpan.Zero
            };
        }

        /// <summary>
        /// The bearer token of the request, or "" when there is none or it is not valid, so that
        /// routes open to anonymous callers never read an unsigned session.
        /// </summary>
        public static string GetTokenFromRequest(HttpRequest request)
        {
            string cabecalho = request.Headers.Authorization.ToString();
            if (!cabecalho.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                return "";
            string token = cabecalho.Substring(7).Trim();
            bool valido = new JsonWebTokenHandler().ValidateTokenAsync(token, GetValidationParameters()).Result.IsValid;
            return valido ? token : "";
        }
    }
}
