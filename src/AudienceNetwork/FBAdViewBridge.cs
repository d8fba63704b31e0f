/*
 * Declares three ad view sizes and the ad view event callback signatures; each internal form adds
 * an int uniqueId ahead of its public counterpart's parameters.
 */
using UnityEngine;

namespace AudienceNetwork
{
    public enum AdSize {
        BANNER_HEIGHT_50        = 0,
        BANNER_HEIGHT_90        = 1,
        RECTANGLE_HEIGHT_250    = 2,
    }

    public delegate void FBAdViewBridgeErrorCallback(string error);
    public delegate void FBAdViewBridgeCallback();

    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);
}
