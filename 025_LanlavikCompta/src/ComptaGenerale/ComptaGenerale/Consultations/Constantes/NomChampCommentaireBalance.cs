namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes
{
    /// <summary>
    /// Commentaire Editeur Balances
    /// </summary>
    public static class NomChampCommentaireBalance
    {
        /// <summary>
        /// DomaineId
        /// </summary>
        public static readonly string DomaineId = "DomaineId";
        /// <summary>
        /// DossierId
        /// </summary>
        public static readonly string DossierId = "DossierId";
        /// <summary>
        /// CompteId
        /// </summary>
        public static readonly string CompteId = "CompteId";
        /// <summary>
        /// PeriodeId
        /// </summary>
        public static readonly string PeriodeId = "PeriodeId";
        /// <summary>
        /// Id
        /// </summary>
        public static readonly string Id = "Id";
        /// <summary>
        /// CommentaireOrigineId
        /// </summary>
        public static readonly string CommentaireOrigineId = "CommentaireOrigineId";
        /// <summary>
        /// TypePointSuspensId
        /// </summary>
        public static readonly string TypePointSuspensId = "TypePointSuspensId";
        /// <summary>
        /// CommentaireEnReponseAId
        /// </summary>
        public static readonly string CommentaireEnReponseAId = "CommentaireEnReponseAId";
        /// <summary>
        /// NoOrdre
        /// </summary>
        public static readonly string NoOrdre = "NoOrdre";
        /// <summary>
        /// DtCreation
        /// </summary>
        public static readonly string DtCreation = "DtCreation";
        /// <summary>
        /// UtilisateurCreationCommentaire
        /// </summary>
        public static readonly string UtilisateurCreationCommentaire = "UtilisateurCreationCommentaire";
        /// <summary>
        /// DtModif
        /// </summary>
        public static readonly string DtModif = "DtModif";
        /// <summary>
        /// UtilisateurModifCommentaire
        /// </summary>
        public static readonly string UtilisateurModifCommentaire = "UtilisateurModifCommentaire";
        /// <summary>
        /// EstCommentaireClient
        /// </summary>
        public static readonly string EstCommentaireClient = "EstCommentaireClient";
        /// <summary>
        /// EstImportant
        /// </summary>
        public static readonly string EstImportant = "EstImportant";
        /// <summary>
        /// EstModifiable
        /// </summary>
        public static readonly string EstModifiable = "EstModifiable";
        /// <summary>
        /// Montant
        /// </summary>
        public static readonly string Montant = "Montant";
        /// <summary>
        /// EstNoteSynthese
        /// </summary>
        public static readonly string EstNoteSynthese = "EstNoteSynthese";
        /// <summary>
        /// EstReportN1
        /// </summary>
        public static readonly string EstReportN1 = "EstReportN1";
        /// <summary>
        /// EstExcluEditionDossierAnnuel
        /// </summary>
        public static readonly string EstExcluEditionDossierAnnuel = "EstExcluEditionDossierAnnuel";
        /// <summary>
        /// EstResolu
        /// </summary>
        public static readonly string EstResolu = "EstResolu";
        /// <summary>
        /// Commentaire
        /// </summary>
        public static readonly string Commentaire = "Commentaire";

        /// <summary>
        /// IdFonctionnel
        /// </summary>
        public static readonly string IdFonctionnel = "IdFonctionnel";
    }
}
