namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Type du dossier choix entreprise.
    /// </summary>
    [System.Flags]
    public enum TypeDossierChoixEntreprise
    {
        /// <summary>
        /// Entreprise uniquement.
        /// </summary>
        Entreprise = 1,

        /// <summary>
        /// Etalon uniquement.
        /// </summary>
        Etalon = 2,

        /// <summary>
        /// Standard uniquement.
        /// </summary>
        Standard = 4,
        /// <summary>
        /// Dossiers clients.
        /// </summary>
        Client = 8,
        /// <summary>
        /// Dossiers associés.
        /// </summary>
        Associe = 16,
        /// <summary>
        /// Dossier courant uniquement.
        /// </summary>
        DossierCourant = 32,
        /// <summary>
        /// Dossiers en résidence ou en réception.
        /// </summary>
        EnResidenceOuReception = 64,
        /// <summary>
        /// Dossiers étalons.
        /// </summary>
        DossierEtalon = 128,
        /// <summary>
        /// Dossiers de gestion commerciale.
        /// </summary>
        GC = 256,
    }
}
