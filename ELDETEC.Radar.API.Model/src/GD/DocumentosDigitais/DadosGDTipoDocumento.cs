/*
 * Settings of a document type: validity amount and period unit, whether web access is suggested as
 * checked, and its search criterion fields.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class DadosGDTipoDocumento
    {
        public int valorValidade { get; set; }
        public bool sugerirAcessoWebMarcado { get; set; }
        public ETipoPeriodoValidade eTipoPeriodoValidade { get; set; }
        public List<DadosGDCriteriosBusca> criteriosBuscas { get; set; }
    }
}
