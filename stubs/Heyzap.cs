// Stand-in for the Heyzap ads SDK: no ad network is reached. Fetch makes an ad kind available; Show
// of an available ad calls the display listener ("show", for a rewarded ad
// "incentivized_result_complete", then "hide") and uses it up. Each call prints one line.
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void Start(string publisherId, int options)
		{
			Console.WriteLine("ads: started " + publisherId);
			HZInterstitialAd.Fetch();
		}
	}

	class AdKind
	{
		readonly string kind;
		bool available;
		public Action<string, string> listener;
		public AdKind(string kind) { this.kind = kind; }

		public bool IsAvailable() { return available; }

		public void Fetch()
		{
			available = true;
			Console.WriteLine("ads: " + kind + " fetched");
		}

		public void Show(string result)
		{
			Console.WriteLine("ads: " + kind + (available ? " shown" : " not available"));
			if (!available) return;
			available = false;
			listener?.Invoke("show", kind);
			if (result != null) listener?.Invoke(result, kind);
			listener?.Invoke("hide", kind);
		}
	}

	public static class HZInterstitialAd
	{
		public delegate void AdDisplayListener(string adState, string adTag);
		static readonly AdKind ad = new AdKind("interstitial");
		public static void SetDisplayListener(AdDisplayListener listener) { ad.listener = (s, t) => listener(s, t); }
		public static bool IsAvailable() { return ad.IsAvailable(); }
		public static void Fetch() { ad.Fetch(); }
		public static void Show() { ad.Show(null); }
	}

	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string adState, string adTag);
		static readonly AdKind ad = new AdKind("rewarded");
		public static void SetDisplayListener(AdDisplayListener listener) { ad.listener = (s, t) => listener(s, t); }
		public static bool IsAvailable() { return ad.IsAvailable(); }
		public static void Fetch() { ad.Fetch(); }
		public static void Show() { ad.Show("incentivized_result_complete"); }
	}
}
