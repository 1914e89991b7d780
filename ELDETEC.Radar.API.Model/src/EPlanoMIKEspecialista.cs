/*
 * Nenhum is -1 and no member has value 0, so default(EPlanoMIKEspecialista) matches no named plan.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum EPlanoMIKEspecialista
    {
        Nenhum = -1,
        Trial = 1,
        Starter = 2,
        Premium = 3,
        Enterprise = 4
    }
}
