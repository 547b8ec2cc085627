using Dalrovik.Platform.Core;

namespace Dalrovik.Platform.Ads
{
    /// <summary>
    /// Interstitial ads, by placement tag.
    /// </summary>
    public interface IAdsService
    {
        /// <summary>
        /// Shows an interstitial, waiting at most timeout seconds for one; the response completes
        /// when it is over.
        /// </summary>
        ServiceResponse<AdsResponseCode> ShowInterstitial(string tag, float timeout);
    }
}
