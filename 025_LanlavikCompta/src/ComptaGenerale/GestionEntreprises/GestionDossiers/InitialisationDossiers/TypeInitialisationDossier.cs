namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Défini le choix d'initialisation du dossier (minimum au sauvegarde).
    /// </summary>
    public enum TypeInitialisationDossier
    {
        /// <summary>
        /// Initialisation minimum.
        /// </summary>
        InitialisationAMinima,

        /// <summary>
        /// Initialisation via sauvegarde pfi.
        /// </summary>
        InitialisationSauvegardePfi,
    }
}
