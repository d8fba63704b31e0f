// Stand-in for the Google Mobile Ads SDK types that src/GoogleMobileAds names: empty; nothing in
// the game calls them.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdSize { }
	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }
}
