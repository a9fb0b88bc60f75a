namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Projets métier principaux auxquels un service de la couche générale est rattaché.
    /// </summary>
    public enum ProjetMetierPrincipalEnum
    {
        /// <summary>
        /// Service des tiers.
        /// </summary>
        TiersService,

        /// <summary>
        /// Service d'export des tiers.
        /// </summary>
        TiersExportService,

        /// <summary>
        /// Service de streaming des logos des tiers.
        /// </summary>
        TiersLogoStreamingService,
    }
}
