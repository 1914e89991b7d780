/*
 * Event status codes 0–7, each with a display text through EnumDescricao.
 */
namespace ELDETEC.Radar.API.Model.FP.Esocial
{
    public enum StatusEventoeSocial
    {
        [EnumDescricao("(Nenhum)")]
        Nenhum = 0,
        [EnumDescricao("Pendente")]
        Pendente = 1,
        [EnumDescricao("Inconsistente")]
        Inconsistente = 2,
        /// <summary>
        /// Named Conferido but displayed as "Aguardando Envio", so screens show awaiting-send while
        /// code tests Conferido.
        /// </summary>
        [EnumDescricao("Aguardando Envio")]
        Conferido = 3,
        [EnumDescricao("Exportado")]
        Exportado = 4,
        [EnumDescricao("Enviado com Sucesso")]
        EnviadoSucesso = 5,
        [EnumDescricao("Processado com Erro")]
        ProcessadoErro = 6,
        [EnumDescricao("Processado com Sucesso")]
        ProcessadoSucesso = 7
    }
}
