/*
 * Wraps a map from management features to on/off flags and returns the ones switched on; Empty
 * wraps an empty map.
 */
using System.Collections.Generic;
using System.Linq;
using GallaVio.DataTransferObjects.Enums;

namespace GallaVio.DataTransferObjects;

public sealed class ManagementFeatures
{
    private readonly Dictionary<EManagementFeature, bool> _features;

    public ManagementFeatures(Dictionary<EManagementFeature, bool> features)
    {
        _features = features;
    }

    /// <summary>
    /// Keeps only keys whose flag is true, e.g. {A: true, B: false} gives [A]; the order follows
    /// the dictionary's enumeration.
    /// </summary>
    public EManagementFeature[] GetAvailableFeatures()
    {
        return _features.Where(f => f.Value).Select(s => s.Key).ToArray();
    }

    public static ManagementFeatures Empty = new ManagementFeatures(new());
}
