namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Force l'initialisation avec une création, une restauration ou une conversion
    /// </summary>
    public enum ForcingMode
    {
        /// <summary>
        /// Default value: no initialization path is forced.
        /// </summary>
        None,
        DomainCreation,
        DomainRestoration,
        Conversion,
    }
}
