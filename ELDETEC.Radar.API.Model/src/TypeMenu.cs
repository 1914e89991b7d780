/*
 * Menu entry kinds numbered 1 to 9, with Radar last; an unset field holds Invalido (0).
 */
namespace ELDETEC.Radar.API.Model
{
    public enum TypeMenu
    {
        Invalido = 0,
        Area = 1,
        SubArea = 2,
        SubMenu = 3,
        Biblioteca = 4,
        Executavel = 5,
        Relatorio = 6,
        Home = 7,
        BibliotecaParams = 8,
        Radar = 9
    }
}
