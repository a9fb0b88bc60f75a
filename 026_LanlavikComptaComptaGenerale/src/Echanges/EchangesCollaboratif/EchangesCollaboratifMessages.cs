namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Ids des messages (ressources) des échanges collaboratif.
    /// </summary>
    public static class EchangesCollaboratifMessages
    {
        /// <summary>
        /// Id du message : La base de données n'est pas une base dédiée (base de production).
        /// </summary>
        public const string BaseProduction = "ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.BaseProduction";

        /// <summary>
        /// Id du message : Le client n'est pas tenu sur la compta.
        /// </summary>
        public const string ClientNonTenuSurCompta = "ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.ClientNonTenuSurCompta";

        /// <summary>
        /// Id du message : Contrôle des comptes bancaires en double lors de la publication du dossier.
        /// </summary>
        public const string ControleDoublonCompteBancairePublicationDossier = "ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.ControleDoublonCompteBancairePublicationDossier";

        /// <summary>
        /// Id du message : Contrôle des comptes bancaires en double lors de la synchronisation du dossier.
        /// </summary>
        public const string ControleDoublonCompteBancaireSynchroDossier = "ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.ControleDoublonCompteBancaireSynchroDossier";

        /// <summary>
        /// Id du message : Paramétrage de la synchronisation manquant.
        /// </summary>
        public const string ParametrageManquant = "ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.ParametrageManquant";

        /// <summary>
        /// Id du message : URL mobile non renseignée.
        /// </summary>
        public const string URLManquant = "ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.URLManquant";

        /// <summary>
        /// Id du message : URL mobile non joignable.
        /// </summary>
        public const string URLNonValide = "ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.URLNonValide";
    }
}
