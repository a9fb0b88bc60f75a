namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Moment de l'installation d'une mise à jour proposée.
    /// </summary>
    public enum LaunchTiming
    {
        /// <summary>
        /// Installation immédiate.
        /// </summary>
        Immediate,

        /// <summary>
        /// Installation reportée.
        /// </summary>
        Postpone
    }
}
