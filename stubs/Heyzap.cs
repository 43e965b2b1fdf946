// Stand-in for the Heyzap ad SDK: no network. A fetched interstitial is available under its tag;
// showing it prints one line and uses it up.
using System;
using System.Collections.Generic;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int flags) { }
}

public static class HZInterstitialAd
{
	static readonly HashSet<string> fetched = new HashSet<string>();

	public static void fetch(string tag) => fetched.Add(tag);

	public static bool isAvailable(string tag) => fetched.Contains(tag);

	public static void show(string tag)
	{
		if (fetched.Remove(tag))
			Console.WriteLine($"heyzap: interstitial {tag} shown");
	}
}
