namespace ELDETEC.Radar.API.Model.PedidoCard
{
    /// <summary>
    /// Invalido is 0, so an unset status is invalid.
    /// </summary>
    public enum ESituacaoPedido
    {
        Invalido = 0,
        AAutorizar = 1,
        EmAnalise = 2,
        Bloqueado = 3,
        Pendente = 4,
        Atendido = 5,
        Todos = 0xff,
    }
}
