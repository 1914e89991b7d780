/*
 * Maps each certificate or exam type to its Portuguese display label, so UI code can show readable
 * names instead of enum identifiers.
 */
namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public static class TipoAtestadoExameExtensions
    {
        public static string GetDescricao(this TipoAtestadoExameCard tipoAtestadoExame)
        {
            // Any value without an arm falls back to Enum.ToString, which gives the member name,
            // or the number as text for an undefined value.
            return tipoAtestadoExame switch
            {
                TipoAtestadoExameCard.AtestadosExamesASO => "Atestados/Exames - ASO",
                TipoAtestadoExameCard.Admissional => "Admissional",
                TipoAtestadoExameCard.Periodico => "Periódico",
                TipoAtestadoExameCard.MudancaFuncao => "Mudança de Função",
                TipoAtestadoExameCard.RetornoTrabalho => "Retorno ao Trabalho",
                TipoAtestadoExameCard.MonitorizacaoPontual => "Monitorização Pontual",
                _ => tipoAtestadoExame.ToString()
            };
        }
    }
}
