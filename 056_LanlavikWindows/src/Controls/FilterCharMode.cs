namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode de filtrage des caractères saisis.
    /// </summary>
    public enum FilterCharMode
    {
        /// <summary>
        /// Seuls les caractères de FilterChar peuvent être saisis.
        /// </summary>
        Authorized,
        /// <summary>
        /// Les caractères de FilterChar ne peuvent pas être saisis.
        /// </summary>
        Unauthorized
    }
}
