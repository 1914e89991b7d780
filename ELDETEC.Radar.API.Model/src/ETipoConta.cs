/*
 * Values 0 to 10 name party and register kinds and 11 to 21 the xTp accounting kinds; the xTp
 * names recur in TipoCta with other numbers, e.g. xTpAtivoCirculante is 11 here but 1 there.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum ETipoConta
    {
        /// <summary>
        /// Cedente is 0, so an unset field reads as Cedente, and as CD too.
        /// </summary>
        Cedente = 0,
        Sacado = 1,
        Representante = 2,
        Cliente = 3,
        Fornecedor = 4,
        Transportadora = 5,
        SaidaRecursos = 6,
        Gerencial = 7,
        ClienteFornecedor = 8,
        Banco = 9,
        Contabil = 10,
        xTpAtivoCirculante = 11,
        xTpAtivoPermanente = 12,
        xTpCustos = 13,
        xTpDespesas = 14,
        xTpPatrimonioLiquido = 15,
        xTpPassivoCirculante = 16,
        xTpPassivoExigivelLongoPrazo = 17,
        xTpRealizavelLongoPrazo = 18,
        xTpReceitas = 19,
        xTpReceitasDespesasFinanceiras = 20,
        xTpResultadoAposImposto = 21,
        // Short names of Sacado and Cedente, as the finance cards call them.
        SC = Sacado,
        CD = Cedente
    }
}
