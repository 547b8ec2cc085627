using Dalrovik.Platform.Core;

namespace Dalrovik.Platform.Fuse
{
    /// <summary>
    /// Rewarded video ads, by ad id.
    /// </summary>
    public interface IFuseService
    {
        /// <summary>
        /// Starts loading the ad so that it is ready when asked for.
        /// </summary>
        void PreloadAd(string adId);

        /// <summary>
        /// Whether the ad is ready to show.
        /// </summary>
        bool CheckForAds(string adId);

        /// <summary>
        /// Shows the video; the response completes when it is over, with Success only for a watched
        /// video.
        /// </summary>
        ServiceResponse<FuseResponseCode, float> ShowIncentivizedVideoAd(string adId);
    }
}
