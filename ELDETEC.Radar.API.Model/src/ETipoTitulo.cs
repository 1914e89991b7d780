namespace ELDETEC.Radar.API.Model
{
    public enum ETipoTitulo
    {
        eInvalido = 0,
        eReceber = 1,
        ePagar = 2,
        // Short names, as the finance cards call them.
        CR = eReceber,
        CP = ePagar
    }
}
