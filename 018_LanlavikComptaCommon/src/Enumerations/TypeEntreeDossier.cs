namespace Lanlavik.Compta.Common.Enumerations
{
    /// <summary>
    /// Enumeration des types d'entrees dossier
    /// </summary>
    public enum TypeEntreeDossier
    {
        /// <summary>
        /// Entree dossier classique avec mise a jour
        /// </summary>
        EntreeClassique = 0,


        /// <summary>
        /// Entree dossier classique sans mise a jour
        /// </summary>
        EntreeClassiqueSansMAJ = 1,


        /// <summary>
        /// Entree dossier minimaliste avec visuel
        /// </summary>
        EntreeMinimaliste = 2,


        /// <summary>
        /// Entree dossier minimaliste sans visuel
        /// </summary>
        EntreeMinimalisteSansVisuel = 3,


        /// <summary>
        /// Entree dossier automatique (ouverture demandee par un traitement ou une ligne de commande)
        /// </summary>
        Automatique = 4,


        /// <summary>
        /// Entree dossier automatique sans message a l'utilisateur
        /// </summary>
        AutomatiqueSilencieux = 5,


        /// <summary>
        /// Entree dossier silencieuse, sans interaction avec l'utilisateur
        /// </summary>
        Silencieux = 6,


        /// <summary>
        /// Entree dossier pour les traitements qui suivent une installation de donnees
        /// </summary>
        TraitementSuiteInstallationDonnees = 7,


        /// <summary>
        /// Entree dossier depuis le menu
        /// </summary>
        Menu = 8,


        /// <summary>
        /// Entree dossier depuis la liste des dossiers
        /// </summary>
        Liste = 9,


        /// <summary>
        /// Entree dossier depuis le PNLS
        /// </summary>
        Pnls = 10,


        /// <summary>
        /// Entree dossier complete
        /// </summary>
        Tout = 11,


        /// <summary>
        /// Entree dossier pour la gestion du dossier
        /// </summary>
        Gestion = 12,


        /// <summary>
        /// Entree dossier pour une exportation
        /// </summary>
        Exportation = 13,


        /// <summary>
        /// Entree dossier reconnectee apres une deconnexion
        /// </summary>
        Reconnectee = 14,


        /// <summary>
        /// Entree dossier depuis une page web
        /// </summary>
        DepuisPageWeb = 15,


        /// <summary>
        /// Entree dossier pour sa sauvegarde
        /// </summary>
        SauvegardeDossier = 16,


        /// <summary>
        /// Entree dossier pour une migration de donnees en lot
        /// </summary>
        MigrationDonneesEnLot = 17,


        /// <summary>
        /// Entree dossier a la creation d'un dossier vierge
        /// </summary>
        CreationVierge = 18,


        /// <summary>
        /// Entree dossier apres un import
        /// </summary>
        ApresImport = 19,


        /// <summary>
        /// Entree dossier pour la reception du collaboratif vers la comptabilite
        /// </summary>
        CollaboratifVersCompta = 20,


        /// <summary>
        /// Entree dossier par le service serveur de la plateforme
        /// </summary>
        ServiceServeurPlateforme = 21,


        /// <summary>
        /// Entree dossier sans interruption pour une creation ou une restauration
        /// </summary>
        SansInterruptionPourCreationOuRestauration = 22,


        /// <summary>
        /// Entree dossier avec interruption au client si le dossier est local, sinon apres la sauvegarde du dossier sur la plateforme
        /// </summary>
        AvecInterruptionAuClientSiLocalSinonApresSauvegardeDossierPlateforme = 23
    }
}
