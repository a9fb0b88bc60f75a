namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Origine des ressources qui portent le message d'une violation.
    /// </summary>
    public enum ResourceTypes
    {
        /// <summary>
        /// Ressources métier de l'application.
        /// </summary>
        Default,

        /// <summary>
        /// Ressources du framework.
        /// </summary>
        Framework
    }
}
