/*
 * Result shape that holds a single count of blocks, which is unsigned and so never negative.
 */
namespace ELDETEC.Radar.API.Model
{
  public class DadosCardBloqueiosUsuarios
  {
    public uint QtdBloqueios { get; set; }
  }
}
