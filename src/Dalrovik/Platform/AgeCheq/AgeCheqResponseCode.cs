namespace Dalrovik.Platform.AgeCheq
{
    /// <summary>
    /// Response codes the service API can have.
    /// </summary>
    public enum AgeCheqResponseCode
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
        /// Could not reach AgeCheq server
        /// </summary>
        Failed,
    };
}
