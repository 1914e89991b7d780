/*
 * Same names and numbers as the internal EWKRadarPreviewFeatureAPI enum.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum EWKRadarPreviewFeature
    {
        eNenhum = 0,
        eIAWKHelp = 1
    }
}
