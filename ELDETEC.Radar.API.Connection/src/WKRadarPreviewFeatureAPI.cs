/*
 * Per-client map from feature to on or off; a feature missing from the dictionary has no stated
 * value.
 */
using System.Collections.Generic;

internal class WKRadarPreviewFeatureAPI
{
    public int ClienteID;
    public Dictionary<EWKRadarPreviewFeatureAPI, bool> PreviewFeatures;
}
