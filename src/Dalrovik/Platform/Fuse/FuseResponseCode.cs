namespace Dalrovik.Platform.Fuse
{
    /// <summary>
    /// Response codes the service API can have.
    /// </summary>
    public enum FuseResponseCode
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
        /// No ad was ready to show.
        /// </summary>
        NoAdAvailable
    };
}
