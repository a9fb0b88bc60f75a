namespace Lanlavik.Resources
{
    /// <summary>
    /// Code de pays.
    /// </summary>
    public enum CountryCode
    {
        /// <summary>
        /// Pays non précisé.
        /// </summary>
        Undefined,
        /// <summary>
        /// France.
        /// </summary>
        FR,
    }
}
