// Stand-in for the StartApp ad SDK: no network. A loaded ad is ready and showing it prints one line
// and uses it up; the splash prints one line each time it is shown.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;

		public static void init() { }

		public static void loadAd() => loaded = true;

		public static void showAd()
		{
			if (loaded)
				Console.WriteLine("startapp: interstitial shown");
			loaded = false;
		}

		public static void showSplash() => Console.WriteLine("startapp: splash shown");
	}
}
