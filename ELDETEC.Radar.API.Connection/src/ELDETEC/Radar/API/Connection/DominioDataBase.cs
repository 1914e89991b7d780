using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioDataBase : DominioCoreBase
    {
        public DominioDataBase(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The company databases (a database with no company, as the master, is left out); with a
        /// Windows user, only those where some user is bound to it.
        /// </summary>
        public void BuscaDataBases(ref List<DadosDataBase> dadosDataBase, string usuarioWindows)
        {
            foreach (string baseDados in BancoDados.ListaBases())
            {
                RegistroEmpresa empresa = BancoDados.Le<RegistroEmpresa>(baseDados, "Empresa").FirstOrDefault();
                if (empresa == null)
                    continue;
                if (!string.IsNullOrEmpty(usuarioWindows) && !BancoDados.Le<RegistroUsuario>(baseDados, "Usuarios")
                        .Any(u => string.Equals(u.UsuarioWindows, usuarioWindows, StringComparison.OrdinalIgnoreCase)))
                    continue;

                dadosDataBase.Add(new DadosDataBase(empresa.ID, baseDados) { razao_social = empresa.RazaoSocial, versao_base = empresa.Versao });
            }
        }

        /// <summary>
        /// The modules of the program; each value is the bit of the module in a licence mask.
        /// </summary>
        public void BuscaModulos(ref List<DadosModuloRadar> dadosModulos)
        {
            string[] modulos = { "Empresarial", "Financeiro", "Contábil", "Comercial", "Gerenciador de Contratos", "Compras",
                "Produção", "Manutenção", "RVI", "GED", "Folha de Pagamento", "Tributação do Consumo" };
            for (int i = 0; i < modulos.Length; i++)
                dadosModulos.Add(new DadosModuloRadar(modulos[i], 1u << i));
        }
    }
}
