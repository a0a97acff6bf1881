// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service: no ad network is reached.
// IsReady answers the flag that the host or a test sets; Show counts the ads shown.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool ready;
		public static int shown;

		public static bool IsReady()
		{
			return ready;
		}

		public static void Show()
		{
			shown++;
			Console.WriteLine("Unity Ads: ad shown");
		}
	}
}
