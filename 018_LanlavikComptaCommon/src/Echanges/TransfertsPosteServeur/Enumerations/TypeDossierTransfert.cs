using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// The described value is taken from the member through a cast, so it always equals the enum
    /// value.
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeTransfPSDossier")]
    public enum TypeDossierTransfert
    {
        /// <summary>
        /// Dossier original
        /// </summary>
        [EnumValueDescription("Original", (int) Original)]
        Original = 0,

        /// <summary>
        /// Copie du dossier
        /// </summary>
        [EnumValueDescription("Copie", (int) Copie)]
        Copie = 1,

        /// <summary>
        /// Dossier restauré
        /// </summary>
        [EnumValueDescription("Restaure", (int) Restaure)]
        Restaure = 2,

        /// <summary>
        /// Type de dossier inconnu
        /// </summary>
        [EnumValueDescription("Inconnu", (int) Inconnu)]
        Inconnu = 3,

        /// <summary>
        /// Dossier serveur transféré sur un poste
        /// </summary>
        [EnumValueDescription("DossierServeurPoste", (int) DossierServeurPoste)]
        DossierServeurPoste = 4,

        /// <summary>
        /// Dossier transféré sans blocage
        /// </summary>
        [EnumValueDescription("Ok", (int) Ok)]
        Ok = 5,

        /// <summary>
        /// Transfert standard du dossier
        /// </summary>
        [EnumValueDescription("Standard", (int) Standard)]
        Standard = 6,

        /// <summary>
        /// Transfert du dossier complet
        /// </summary>
        [EnumValueDescription("Complet", (int) Complet)]
        Complet = 7,

        /// <summary>
        /// Transfert par sauvegarde du dossier
        /// </summary>
        [EnumValueDescription("Sauvegarde", (int) Sauvegarde)]
        Sauvegarde = 8,

        /// <summary>
        /// Envoi du dossier
        /// </summary>
        [EnumValueDescription("Envoi", (int) Envoi)]
        Envoi = 9,

        /// <summary>
        /// Réception du dossier
        /// </summary>
        [EnumValueDescription("Reception", (int) Reception)]
        Reception = 10,

        /// <summary>
        /// Actualisation du dossier
        /// </summary>
        [EnumValueDescription("Actualise", (int) Actualise)]
        Actualise = 11,

        /// <summary>
        /// Envoi du dossier pour intégration des modifications
        /// </summary>
        [EnumValueDescription("EnvoiPourIntegrationModifications", (int) EnvoiPourIntegrationModifications)]
        EnvoiPourIntegrationModifications = 12,

        /// <summary>
        /// Tentative d'envoi du dossier complet
        /// </summary>
        [EnumValueDescription("TentativeEnvoiDossierComplet", (int) TentativeEnvoiDossierComplet)]
        TentativeEnvoiDossierComplet = 13,

        /// <summary>
        /// Dossier situé sur le poste
        /// </summary>
        [EnumValueDescription("DossierPoste", (int) DossierPoste)]
        DossierPoste = 14,

        /// <summary>
        /// Dossier situé sur le serveur
        /// </summary>
        [EnumValueDescription("DossierServeur", (int) DossierServeur)]
        DossierServeur = 15,

        /// <summary>
        /// Dossier en cours de transfert
        /// </summary>
        [EnumValueDescription("EnTransfert", (int) EnTransfert)]
        EnTransfert = 16,

        /// <summary>
        /// Dossier envoyé
        /// </summary>
        [EnumValueDescription("Envoye", (int) Envoye)]
        Envoye = 17,

        /// <summary>
        /// Dossier actif
        /// </summary>
        [EnumValueDescription("Actif", (int) Actif)]
        Actif = 18,

        /// <summary>
        /// Dossier clos
        /// </summary>
        [EnumValueDescription("ClosDossier", (int) ClosDossier)]
        ClosDossier = 19,

        /// <summary>
        /// Dossier ouvert
        /// </summary>
        [EnumValueDescription("OuvertDossier", (int) OuvertDossier)]
        OuvertDossier = 20,

        /// <summary>
        /// Configuration du transfert
        /// </summary>
        [EnumValueDescription("Configuration", (int) Configuration)]
        Configuration = 21,

        /// <summary>
        /// Dossier à dupliquer
        /// </summary>
        [EnumValueDescription("Dupliquer", (int) Dupliquer)]
        Dupliquer = 22,

        /// <summary>
        /// Dossier interne
        /// </summary>
        [EnumValueDescription("Interne", (int) Interne)]
        Interne = 23,

        /// <summary>
        /// Dossier normal
        /// </summary>
        [EnumValueDescription("Normal", (int) Normal)]
        Normal = 24,

        /// <summary>
        /// Aucun type de transfert
        /// </summary>
        [EnumValueDescription("Aucun", (int) Aucun)]
        Aucun = 25
    }
}
