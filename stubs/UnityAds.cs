// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no network. Initialize makes an
// ad ready; Show prints one line and uses it up.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		public static void Initialize(string gameId) => ready = true;

		public static bool IsReady() => ready;

		public static void Show()
		{
			if (ready)
				Console.WriteLine("unity ads: video shown");
			ready = false;
		}
	}
}
