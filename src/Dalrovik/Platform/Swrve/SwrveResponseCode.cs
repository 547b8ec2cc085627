namespace Dalrovik.Platform.Swrve
{
    /// <summary>
    /// Response codes the service API can have.
    /// </summary>
    public enum SwrveResponseCode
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
        /// There was an error with the Swrve SDK.
        /// </summary>
        InternalError
    };
}
