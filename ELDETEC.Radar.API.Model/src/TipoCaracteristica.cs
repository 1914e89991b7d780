/*
 * Begins at 1, so an unset field (0) holds no named member.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum TipoCaracteristica
    {
        TomadorServico = 1,
        ObraConstrucaoCivil = 2,
        Filial = 3,
        Geral = 4
    }
}
