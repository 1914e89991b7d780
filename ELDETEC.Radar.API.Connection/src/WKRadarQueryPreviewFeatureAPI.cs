/*
 * Per-client list of features to query, without values.
 */
using System.Collections.Generic;

internal class WKRadarQueryPreviewFeatureAPI
{
    public int ClienteID;
    public List<EWKRadarPreviewFeatureAPI> PreviewFeatures;
}
