namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// État d'un cache rempli en tâche de fond.
    /// Les autres noms que le code emploie sont des synonymes de ces deux états.
    /// </summary>
    public enum AsyncCacheState
    {
        /// <summary>
        /// Le cache n'est pas (ou plus) rempli : il se charge à la prochaine lecture.
        /// </summary>
        InProgress,
        /// <summary>
        /// Le cache est rempli.
        /// </summary>
        Ready,

        #region Synonymes de InProgress

        NotLoaded = InProgress,
        Loading = InProgress,
        None = InProgress,
        NotInitialized = InProgress,
        Obsolete = InProgress,

        #endregion

        #region Synonymes de Ready

        Loaded = Ready,
        Full = Ready,

        #endregion
    }
}
