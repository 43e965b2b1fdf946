// Stand-in for the AdMob ad plug-in (namespace admob): no network. A loaded interstitial is ready
// and showing it prints one line and uses it up. A banner shown prints once and is kept by its tag;
// removing it prints only where it is shown. IDs are not checked.
using System;
using System.Collections.Generic;

namespace admob
{
	public class AdSize
	{
		public AdSize(int width, int height) { }
	}

	public enum AdPosition { TOP_LEFT, TOP_CENTER, BOTTOM_RIGHT }

	public class Admob
	{
		static readonly Admob instance = new Admob();
		readonly HashSet<string> banners = new HashSet<string>();
		bool interstitialReady;

		public static Admob Instance() => instance;

		public void initAdmob(string bannerId, string interstitialId) { }

		public void loadInterstitial() => interstitialReady = true;

		public bool isInterstitialReady() => interstitialReady;

		public void showInterstitial()
		{
			if (interstitialReady)
				Console.WriteLine("admob: interstitial shown");
			interstitialReady = false;
		}

		public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string adUnitId, string tag)
		{
			if (banners.Add(tag))
				Console.WriteLine($"admob: banner {tag} shown");
		}

		public void removeNativeBanner(string tag)
		{
			if (banners.Remove(tag))
				Console.WriteLine($"admob: banner {tag} taken down");
		}
	}
}
