namespace Lanlavik.Security.Cryptography
{
    /// <summary>
    /// Emplacement d'un certificat.
    /// </summary>
    public enum CertificateTypeStore
    {
        /// <summary>
        /// Aucun certificat.
        /// </summary>
        None,
        /// <summary>
        /// Fichier sur disque.
        /// </summary>
        HardDrive,
        /// <summary>
        /// Magasin de certificats du système.
        /// </summary>
        OS,
        /// <summary>
        /// Certificat à créer.
        /// </summary>
        Creating,
    }
}
