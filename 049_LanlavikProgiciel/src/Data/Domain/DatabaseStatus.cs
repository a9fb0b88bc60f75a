namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Conformité de la version de la base d'un domaine à celles que l'application accepte.
    /// </summary>
    public enum DatabaseStatus
    {
        /// <summary>
        /// Version acceptée.
        /// </summary>
        Compliant,

        /// <summary>
        /// Base plus récente que la plus grande version acceptée.
        /// </summary>
        NotCompliant3,

        /// <summary>
        /// Base plus ancienne que la plus petite version acceptée.
        /// </summary>
        NotCompliant4
    }
}
