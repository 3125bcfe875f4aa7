// Stand-in for the Appodeal ad service: no ad is fetched; showing an ad of a type that was
// initialized prints it.
using System;

namespace AppodealAds.Unity.Api
{
	public class Appodeal
	{
		public const int INTERSTITIAL = 1;
		public const int SKIPPABLE_VIDEO = 2;
		static int initialized;

		// Consent to an ad type; the stand-in asks nobody.
		public static void confirm(int adTypes)
		{
		}

		public static void initialize(string appKey, int adTypes)
		{
			initialized |= adTypes;
		}

		public static bool show(int adTypes)
		{
			if ((initialized & adTypes) == 0)
				return false;
			Console.WriteLine(adTypes == INTERSTITIAL ? "ad: interstitial" : "ad: skippable video");
			return true;
		}
	}
}
