/*
 * Holds a collection of features, turns single features into and out of GeoJSON text, and computes
 * on demand a bounding box covering the collection.
 */
using System.Collections.ObjectModel;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace Genie.Common.Types;

public record NetTopologyFeatureCollection
{
    public NetTopologyFeatureCollection()
    {
        Features = new Collection<IFeature>();
    }

    public Collection<IFeature> Features { get; set; }

    public static string Serialize(IFeature feature)
    {
        var serializer = new GeoJsonWriter();
        return serializer.Write(feature);
    }

    public static Feature Deserialize(string s)
    {
        var serializer = new GeoJsonReader();
        return serializer.Read<Feature>(s);
    }

    public Envelope? BoundingBox
    {
        get
        {
            // The box is computed once and cached, so later changes to Features are not reflected
            // until the setter resets it, for example to null.
            if (_boundingBox == null)
                _boundingBox = ComputeBoundingBox();
            // A copy is returned so callers cannot alter the cached envelope.
            return _boundingBox?.Copy();
        }
        set { _boundingBox = value; }
    }

    private Envelope? _boundingBox;

    private Envelope? ComputeBoundingBox()
    {
        // With this global flag off, null is returned; the cache then stays null and the check
        // runs again on each get.
        if (!Feature.ComputeBoundingBoxWhenItIsMissing)
            return null;

        var boundingBox = new Envelope();
        foreach (var feature in Features)
            if (feature != null)
            {
                // A feature's own box wins over its geometry's envelope, and features with neither
                // are skipped, so an empty collection yields an empty envelope.
                if (feature.BoundingBox != null) boundingBox.ExpandToInclude(feature.BoundingBox);
                else if (feature.Geometry != null)
                    boundingBox.ExpandToInclude(feature.Geometry.EnvelopeInternal);
            }

        return boundingBox;
    }
}
