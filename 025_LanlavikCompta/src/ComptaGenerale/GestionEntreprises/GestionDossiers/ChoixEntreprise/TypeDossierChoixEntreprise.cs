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
        /// Dossiers Excel FAH.
        /// </summary>
        DossiersExcelFah = 8,

        /// <summary>
        /// Dossiers avec gestion des documents en ligne.
        /// </summary>
        GestionDocumentsEnLigne = 16,

        /// <summary>
        /// Dossiers prestataire
        /// </summary>
        Prestataire = 32,
        /// <summary>
        /// Dossiers clients.
        /// </summary>
        Client = 64,
        /// <summary>
        /// Dossiers associés.
        /// </summary>
        Associe = 128,
        /// <summary>
        /// Dossier courant uniquement.
        /// </summary>
        DossierCourant = 256,
        /// <summary>
        /// Dossiers en résidence ou en réception.
        /// </summary>
        EnResidenceOuReception = 512,
        /// <summary>
        /// Dossiers étalons.
        /// </summary>
        DossierEtalon = 1024,
        /// <summary>
        /// Dossiers de gestion commerciale.
        /// </summary>
        GC = 2048,
        /// <summary>
        /// Dossiers SeMat.
        /// </summary>
        SeMat = 4096,
        /// <summary>
        /// Dossiers créés par la banque pour un client.
        /// </summary>
        CreationBanqueClient = 8192,

        /// <summary>
        /// Entreprises clientes en direct
        /// </summary>
        ClientDirect = 16384,
        /// <summary>
        /// Tous les dossiers (entreprises, étalons et standards), sauf ceux de la liste à exclure du filtre.
        /// </summary>
        TousDossiersSauf = Entreprise | Etalon | Standard,
        /// <summary>
        /// Dossiers de travail : entreprises et étalons.
        /// </summary>
        EntiteDeTravail = Entreprise | Etalon,
    }
}
