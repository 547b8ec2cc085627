// Stand-in for the Fuse rewarded-video SDK (not rebuilt): a preloaded ad is available and shows with
// success, once; an ad not preloaded is not available.
using System;
using System.Collections.Generic;
using Dalrovik.Platform.Core;
using Dalrovik.Platform.Fuse;

namespace PlatformServices
{
	public class FuseService : IFuseService
	{
		private readonly HashSet<string> loaded = new HashSet<string>();

		public void PreloadAd(string adId)
		{
			if (loaded.Add(adId))
				Console.WriteLine("fuse: video " + adId + " preloaded");
		}

		public bool CheckForAds(string adId)
		{
			return loaded.Contains(adId);
		}

		public ServiceResponse<FuseResponseCode, float> ShowIncentivizedVideoAd(string adId)
		{
			var response = new ServiceResponse<FuseResponseCode, float>();
			response.Fulfill(loaded.Remove(adId) ? FuseResponseCode.Success : FuseResponseCode.NoAdAvailable);
			Console.WriteLine("fuse: video " + adId + ": " + response.Code);
			return response;
		}
	}
}
