namespace Lanlavik.Compta.External.Administrations.AuditeurClient
{
    /// <summary>
    /// Protection du poste audité
    /// </summary>
    public enum TypeProtectionV1
    {
        /// <summary>
        /// Poste sûr
        /// </summary>
        Sur,

        /// <summary>
        /// Poste non sûr
        /// </summary>
        NonSur
    }
}
