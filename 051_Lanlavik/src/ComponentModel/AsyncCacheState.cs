namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// État d'un cache rempli en tâche de fond.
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
    }
}
