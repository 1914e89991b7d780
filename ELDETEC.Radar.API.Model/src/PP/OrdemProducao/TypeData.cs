/*
 * Which order date to filter on; numbering starts at 1, with no zero member.
 */
namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    public enum TypeData
    {
        eEmissao = 1,
        eLiberacao = 2,
        eProducao = 3,
        ePrevisaoInicio = 4
    }
}
