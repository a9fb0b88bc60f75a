namespace Lanlavik.Security.Cryptography
{
    /// <summary>
    /// Algorithme de signature d'un certificat.
    /// </summary>
    public enum AlgorithmId
    {
        /// <summary>
        /// RSA avec SHA-384.
        /// </summary>
        RsaSha384,
        /// <summary>
        /// RSA avec SHA-512.
        /// </summary>
        RsaSha512,
    }
}
