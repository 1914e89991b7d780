/*
 * Exception kinds 1 to 8, from Conversao to LimiteTerminais; Invalido, 0, is the default.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum TypeException
    {
        Invalido = 0,
        Conversao = 1,
        ErroConversao = 2,
        ContratoInvalido = 3,
        PrimeiroUsoERPLiteFree = 4,
        LimiteERPLiteFreeExcedido = 5,
        AlterarSenha = 6,
        BaseBloqueada = 7,
        LimiteTerminais = 8
    }
}
