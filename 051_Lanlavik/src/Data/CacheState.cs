namespace Lanlavik.Data
{
    /// <summary>
    /// État d'un cache de données.
    /// </summary>
    public enum CacheState
    {
        /// <summary>
        /// Le cache n'est pas chargé (état initial, et après un vidage) : il doit être chargé avant d'être lu.
        /// </summary>
        Empty,

        /// <summary>
        /// Le cache est chargé.
        /// </summary>
        Loaded
    }
}
