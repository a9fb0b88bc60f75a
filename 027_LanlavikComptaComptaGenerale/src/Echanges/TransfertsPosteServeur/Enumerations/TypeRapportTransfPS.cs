using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Values are fixed explicitly; EnvoiDossier keeps the description key "TransfertDossier", so
    /// the two names differ on purpose.
    /// </summary>
    public enum TypeRapportTransfPS
    {
        [EnumValueDescription("TransfertDossier", 0)]
        EnvoiDossier = 0,

        [EnumValueDescription("ReceptionDossier", 1)]
        ReceptionDossier = 1,

        [EnumValueDescription("ModifStatut", 2)]
        ModifStatut = 2,

        [EnumValueDescription("EnvoiMAJ", 3)]
        EnvoiMAJ = 3,

        [EnumValueDescription("ReceptionMAJ", 4)]
        ReceptionMAJ = 4,

        /// <summary>
        /// Mise à jour de l'état des dossiers
        /// </summary>
        [EnumValueDescription("MiseAJourEtat", 5)]
        MiseAJourEtat = 5,

        /// <summary>
        /// Mise à jour de la liste des dossiers
        /// </summary>
        [EnumValueDescription("MiseAJourListeDossier", 6)]
        MiseAJourListeDossier = 6,

        /// <summary>
        /// Envoi
        /// </summary>
        [EnumValueDescription("Envoi", 7)]
        Envoi = 7,

        /// <summary>
        /// Réception
        /// </summary>
        [EnumValueDescription("Reception", 8)]
        Reception = 8,

        /// <summary>
        /// Rapport du poste d'origine
        /// </summary>
        [EnumValueDescription("Origine", 9)]
        Origine = 9,

        /// <summary>
        /// Rapport du poste de destination
        /// </summary>
        [EnumValueDescription("Destination", 10)]
        Destination = 10,

        /// <summary>
        /// Transfert entre poste et serveur
        /// </summary>
        [EnumValueDescription("TransfertPsServeur", 11)]
        TransfertPsServeur = 11,

        /// <summary>
        /// Rapport d'un transfert poste-serveur de dossiers
        /// </summary>
        [EnumValueDescription("TransfPS", 12)]
        TransfPS = 12,

        /// <summary>
        /// Rapport d'un web-transfert de dossiers
        /// </summary>
        [EnumValueDescription("WebTransfert", 13)]
        WebTransfert = 13
    }
}
