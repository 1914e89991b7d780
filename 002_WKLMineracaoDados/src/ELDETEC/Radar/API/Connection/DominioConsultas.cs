using API.FT;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Account-type enum conversion for this domain; the remaining members come from
    /// DominioCoreBase, and all state goes through the shared base passed to the constructor.
    /// </summary>
    public class DominioConsultas : DominioCoreBase
    {
        public DominioConsultas(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        //ESSA ROTINA EXISTE PARA CORRIGIR UM PROBLEMA DE MAPEAMENTO ENTRE O TIPO DE CONTA ANTERIOR(ETipoConta)
        //E O TIPO DE CONTA ATUAL(SREPRE::ETipoConta)
        TipoCta GetEnumTipoConta(Model.ETipoConta eTipoConta)
        {
            // Names differ between the two enums, so a cast by numeric value would not be
            // equivalent; keep this explicit mapping when either enum gains members.
            switch (eTipoConta)
            {
                case Model.ETipoConta.xTpAtivoCirculante:
                    return TipoCta.xTpAtivoCirculante;
                case Model.ETipoConta.xTpAtivoPermanente:
                    return TipoCta.xTpAtivoPermanente;
                case Model.ETipoConta.xTpCustos:
                    return TipoCta.xTpCustos;
                case Model.ETipoConta.xTpDespesas:
                    return TipoCta.xTpDespesas;
                // The equity member maps to a target member whose name differs from the source
                // name.
                case Model.ETipoConta.xTpPatrimonioLiquido:
                    return TipoCta.xTpPassivoPatrimonioLiquido;
                case Model.ETipoConta.xTpPassivoCirculante:
                    return TipoCta.xTpPassivoCirculante;
                case Model.ETipoConta.xTpPassivoExigivelLongoPrazo:
                    return TipoCta.xTpPassivoExigivelLongoPrazo;
                case Model.ETipoConta.xTpRealizavelLongoPrazo:
                    return TipoCta.xTpRealizavelLongoPrazo;
                case Model.ETipoConta.xTpReceitas:
                    return TipoCta.xTpReceitas;
                case Model.ETipoConta.xTpReceitasDespesasFinanceiras:
                    return TipoCta.xTpReceitasDespesasFinanceiras;
                case Model.ETipoConta.xTpResultadoAposImposto:
                    return TipoCta.xTpResultadoAposImposto;
                // Any source value not listed, including values added later, becomes xTpNulo
                // rather than throwing, so callers must handle xTpNulo.
                default:
                    return TipoCta.xTpNulo;
            }
        }
    }
}
