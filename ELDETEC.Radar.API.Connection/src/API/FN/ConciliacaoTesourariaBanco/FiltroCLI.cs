/*
 * The reconciliation filter as it is saved for the user. The dates are kept as text, and
 * PonteiroContas holds the chosen account ids. TemDados tells a filter that holds something apart
 * from an untouched one.
 */
using System.Collections.Generic;

namespace API.FN.ConciliacaoTesourariaBanco
{
    public class FiltroCLI
    {
        public string DataInicial;

        public string DataFinal;
        
        public bool VisualizarApenasContasComExtratos;

        public List<uint> PonteiroContas;

        public bool TemDados()
        {
            // Gives false only when both dates are null or whitespace, the statement-only flag is
            // off and no account is chosen. Any one setting makes it true. BuscaFiltro relies on
            // this to decide between restoring the saved filter and building the current-month
            // default.
            return (string.IsNullOrWhiteSpace(this.DataInicial)
                    && string.IsNullOrWhiteSpace(this.DataFinal)
                    && !this.VisualizarApenasContasComExtratos
                    && (this.PonteiroContas == null || this.PonteiroContas.Count == 0)) ? false : true;
        }
    }
}
