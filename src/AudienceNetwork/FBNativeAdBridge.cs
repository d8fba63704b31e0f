/*
 * Declares native ad callback signatures: public error and plain callbacks, a validation callback
 * taking a bool result, and internal forms prefixed with an int uniqueId.
 */
using UnityEngine;

namespace AudienceNetwork
{
    public delegate void FBNativeAdBridgeErrorCallback(string error);
    public delegate void FBNativeAdBridgeCallback();

    public delegate void FBNativeAdHandlerValidationCallback(bool success);

    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
}
