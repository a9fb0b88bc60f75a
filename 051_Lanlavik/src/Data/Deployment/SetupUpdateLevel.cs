namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// Niveau de mise à jour d'un package d'installation.
    /// </summary>
    public enum SetupUpdateLevel
    {
        /// <summary>
        /// Mise à jour appliquée automatiquement.
        /// </summary>
        Automatic
    }
}
