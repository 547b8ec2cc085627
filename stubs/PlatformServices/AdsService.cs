// Stand-in for the interstitial ad SDK (not rebuilt): the tags it was given have an ad, which shows
// with success; any other tag has none.
using System;
using System.Collections.Generic;
using Dalrovik.Platform.Ads;
using Dalrovik.Platform.Core;

namespace PlatformServices
{
	public class AdsService : IAdsService
	{
		private readonly HashSet<string> filled;

		public AdsService(params string[] tagsWithAds)
		{
			filled = new HashSet<string>(tagsWithAds);
		}

		public ServiceResponse<AdsResponseCode> ShowInterstitial(string tag, float timeout)
		{
			var response = new ServiceResponse<AdsResponseCode>();
			response.Fulfill(filled.Contains(tag) ? AdsResponseCode.Success : AdsResponseCode.NoAdAvailable);
			Console.WriteLine("ads: interstitial " + tag + ": " + response.Code);
			return response;
		}
	}
}
