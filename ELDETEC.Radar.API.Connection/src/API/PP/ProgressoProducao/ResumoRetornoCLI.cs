/*
 * Four text fields of a progress summary answer; TemDados is false only when all four are null or
 * empty, so a lone non-empty param_resumo gives true.
 */
using System;
using System.Runtime.InteropServices;

namespace API.PP.ProgressoProducao
{
    public class ResumoRetornoCLI
    {
        public String param_dmaInicial;
        public String param_dmaFinal;
        public String param_dmaAtual;
        public String param_resumo;

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            if(String.IsNullOrEmpty(param_dmaInicial) &&
                String.IsNullOrEmpty(param_dmaFinal) &&
                String.IsNullOrEmpty(param_dmaAtual) &&
                String.IsNullOrEmpty(param_resumo))
            {
                return false;
            }

            return true;
        }
    }

}
