/*
 * Lists the terminals allocated to a company's database, one per row of table Sessoes, after
 * DominioAutenticacao.VerificaBase has checked the company.
 */
using System.Collections.Generic;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioTerminalAlocado : DominioEmpresarialBase
    {
        public DominioTerminalAlocado(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The terminals holding the database: one per open session.
        /// </summary>
        public void BuscaTerminais(string empresa, ref List<DadosTerminalAlocado> terminais)
        {
            DominioAutenticacao.VerificaBase(empresa);
            // The rows are appended to the caller's list, so any entries already in it stay.
            terminais.AddRange(BancoDados.Le<RegistroSessao>(empresa, "Sessoes"));
        }
    }
}
