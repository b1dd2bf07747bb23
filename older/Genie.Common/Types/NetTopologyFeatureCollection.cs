/*
 * Carries a mutable feature list and an Envelope, plus static helpers that turn one feature into
 * System.Text.Json text and back; the helpers never touch instance state.
 */
using System.Collections.ObjectModel;
using System.Text.Json;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;

#pragma warning disable MA0048

namespace Genie.Common.Types;

public record NetTopologyFeatureCollection
{
    #region Attributes

    public Collection<IFeature> Features { get; set; }

    public static string Serialize(IFeature feature)
    {
        return JsonSerializer.Serialize(feature);
    }


    public static Feature Deserialize(string s)
    {
        return JsonSerializer.Deserialize<Feature>(s);
    }

    public Envelope BoundingBox { get; set; }

    #endregion Attributes
}
