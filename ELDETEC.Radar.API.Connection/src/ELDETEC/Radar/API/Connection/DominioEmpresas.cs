using System;
using System.Globalization;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Companies domain.
    /// </summary>
    public class DominioEmpresas : DominioEmpresarialBase
    {
        public DominioEmpresas(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The system date, as dd/MM/yyyy.
        /// </summary>
        public void GetDataSistema(ref string dataSistema)
        {
            dataSistema = DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }
}
