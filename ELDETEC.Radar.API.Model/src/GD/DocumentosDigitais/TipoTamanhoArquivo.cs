/*
 * File-size unit for documents: kilobytes at zero, megabytes at one.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public enum TipoTamanhoArquivo
    {
        KB = 0x00,
        MB = 0x01,
    }
}
