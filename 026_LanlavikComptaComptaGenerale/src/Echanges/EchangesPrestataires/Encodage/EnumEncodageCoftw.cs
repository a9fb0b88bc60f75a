namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Encodage
{
    /// <summary>
    /// Enumération des encodages
    /// </summary>
    public enum EnumEncodageCoftw
    {
        /// <summary>
        /// ANSI
        /// </summary>
        ANSI = 0,
        /// <summary>
        /// ASCII
        /// </summary>
        ASCII = 1,
    }
}
