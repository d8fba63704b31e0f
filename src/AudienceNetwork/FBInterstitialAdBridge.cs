/*
 * Declares interstitial ad callback signatures in pairs: a public form, and an internal form that
 * also takes an int uniqueId first.
 */
using UnityEngine;

namespace AudienceNetwork
{
    public delegate void FBInterstitialAdBridgeErrorCallback(string error);
    public delegate void FBInterstitialAdBridgeCallback();

    internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);
}
