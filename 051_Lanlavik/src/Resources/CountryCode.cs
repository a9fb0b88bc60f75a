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

        #region Synonymes de FR

        Code33_FrenchRepublic = FR,

        #endregion
    }
}
