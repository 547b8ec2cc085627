namespace Dalrovik.Platform.Core
{
    /// <summary>
    /// Facts about the device, by key (for example "net.connected").
    /// </summary>
    public interface IInformationService
    {
        /// <summary>
        /// False when the key is unknown or cannot be answered now.
        /// </summary>
        bool Query(string key, out bool value);
    }
}
