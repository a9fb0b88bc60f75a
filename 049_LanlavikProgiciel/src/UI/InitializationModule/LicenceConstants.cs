namespace Lanlavik.Progiciel.UI.InitializationModule
{
    /// <summary>
    /// Délais (en jours) des avertissements de la licence.
    /// </summary>
    public static class LicenceConstants
    {
        /// <summary>
        /// Avertissement avant l'échéance de la licence.
        /// </summary>
        public const int WarningDelayBeforeLicenceExpiration = 30;

        /// <summary>
        /// Avertissement avant l'échéance d'une licence secondaire.
        /// </summary>
        public const int WarningDelayBeforeSecondaryLicenceExpiration = 30;

        /// <summary>
        /// Avertissement avant l'échéance d'une licence de démonstration.
        /// </summary>
        public const int WarningDelayBeforeDemoExpiration = 7;

        /// <summary>
        /// Avertissement avant la date limite d'activation.
        /// </summary>
        public const int WarningDelayBeforeActivation = 15;

        /// <summary>
        /// Avertissement avant l'épuisement des volumes.
        /// </summary>
        public const int WarningDelayBeforeVolumesExhausted = 30;

        /// <summary>
        /// Avertissement avant la date limite de la remontée périodique des volumes.
        /// </summary>
        public const int DelayBeforePeriodicVolumesReportingExhausted = 15;
    }
}
