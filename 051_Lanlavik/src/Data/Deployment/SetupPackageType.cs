namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// Nature d'un package d'installation.
    /// </summary>
    public enum SetupPackageType
    {
        /// <summary>
        /// Correctif.
        /// </summary>
        PATCH
    }
}
