namespace Lanlavik.Security
{
    /// <summary>
    /// Algorithme d'encodage des mots de passe.
    /// </summary>
    public enum EncodePasswordType
    {
        /// <summary>
        /// Empreinte SHA-256 salée.
        /// </summary>
        SHA256,
        /// <summary>
        /// Dérivation de clé PBKDF2.
        /// </summary>
        PBKDF2,
    }
}
