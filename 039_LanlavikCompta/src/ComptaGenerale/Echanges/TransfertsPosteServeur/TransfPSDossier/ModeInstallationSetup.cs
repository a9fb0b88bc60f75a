namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier
{
    /// <summary>
    /// Enumération de la Classe TransfPSDossierModule.
    /// </summary>
    internal enum ModeInstallationSetup
    {
        /// <summary>"installer la suite de la réception"</summary>
        InstallerSuiteReception,

        /// <summary>"informer que la reception reussi"</summary>
        InformerReceptionReussi,

        /// <summary>"Pas de visuel ni installation, message d'erreur dans le log"</summary>
        PasDeVisuelNiInstallation
    }
}
