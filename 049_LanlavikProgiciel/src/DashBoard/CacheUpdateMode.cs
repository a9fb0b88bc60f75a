namespace Lanlavik.Progiciel.DashBoard
{
    /// <summary>
    /// Indicates the mode to use for the cache place to retreive dashboard infos
    /// </summary>
    public enum CacheUpdateMode
    {
        /// <summary>
        /// Zero is the default value of the enum, so an unset mode forces the messages to be
        /// updated.
        /// </summary>
        ForceUpdateMessages = 0,
        UseCacheIfAvailable = 1,
    }
}
