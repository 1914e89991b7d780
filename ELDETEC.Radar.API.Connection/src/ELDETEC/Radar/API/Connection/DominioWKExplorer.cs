using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioWKExplorer : DominioEmpresarialBase
    {
        public DominioWKExplorer(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Hash is the SHA-256 of "apelido:senha", by which WKExplorer finds the user in the same
        /// database; the nickname goes AES-encrypted (IV first) under the SHA-256 of the password.
        /// Without a session nothing is filled.
        /// </summary>
        public void CreateWKSExplorerPassHash(ref DadosWKExplorer dadosWKExplorer)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            if (!BancoDados.ExisteBase(baseDados))
                return;
            RegistroUsuario usuario = BancoDados.Le<RegistroUsuario>(baseDados, "Usuarios")
                .FirstOrDefault(u => u.Ponteiro == _baseParaRotinas.GetPonteiroUsuario());
            if (usuario == null)
                return;

            dadosWKExplorer.Hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(usuario.Apelido + ":" + usuario.Senha)));
            using Aes aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(usuario.Senha ?? ""));
            byte[] cifrado = aes.EncryptCbc(Encoding.UTF8.GetBytes(usuario.Apelido), aes.IV);
            dadosWKExplorer.ApelidoCriptografado = Convert.ToBase64String(aes.IV.Concat(cifrado).ToArray());
        }
    }
}
