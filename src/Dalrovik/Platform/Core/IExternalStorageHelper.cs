namespace Dalrovik.Platform.Core
{
    /// <summary>
    /// A basic layer to abstract interactions with external SD cards
    /// </summary>
    public interface IExternalStorageHelper
    {
        /// <summary>
        /// Is the external storage available for read/write?
        /// </summary>
        bool IsAvailable { get; }

        /// <summary>
        /// Get the filepath of the root external directory.
        /// </summary>
        string ExternalStoragePath { get; }
    }
}
