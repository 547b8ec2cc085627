namespace Dalrovik.Platform.Ads
{
    /// <summary>
    /// Response codes the service API can have.
    /// </summary>
    public enum AdsResponseCode
    {
        /// <summary>
        /// The service API call was invalid.
        /// </summary>
        Invalid = -1,

        /// <summary>
        /// The service API call was successful.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The requested service was not initialized correctly.
        /// </summary>
        ServiceNotInitialized,

        /// <summary>
        /// No ad came before the timeout.
        /// </summary>
        NoAdAvailable
    };
}
