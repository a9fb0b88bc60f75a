namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Constantes
{
    /// <summary>
    /// Représente des constantes pour l'entity AuditClient
    /// </summary>
    public static class CstAuditerClient
    {
        #region General

        /// <summary>
        /// Représente la licence principale
        /// </summary>
        public static readonly string CstEstLicencePrincipale = "EstLicencePrincipale";

        /// <summary>
        /// Représente le nombre de dossiers du domaine
        /// </summary>
        public static readonly string CstNbDossiersDomaine = "NbDossiers";

        /// <summary>
        /// Représente le nombre d'utilisateurs du domaine
        /// </summary>
        public static readonly string CstNbUtilisateursDomaine = "NbUtilisateurs";

        /// <summary>
        /// Représente le nombre de prévisions de trésorerie du domaine
        /// </summary>
        public static readonly string CstNbPrevisionsTresoDomaine = "NbPrevisionsTresorerieDomaine";

        /// <summary>
        /// Représente le nombre de prévisions pour le budget
        /// </summary>
        public static readonly string CstNbPrevisionsBudgetairesDomaine = "NbPrevisionsBudgetairesDomaine";

        /// <summary>
        /// Représente l'utilisation d'isanetsynchro
        /// </summary>
        public static readonly string CstUtiliseIsanetsynchro = "UseSynchro";

        #endregion

        #region Dossiers

        /// <summary>
        /// Représente le code du dossier
        /// </summary>
        public static readonly string CstCodeDossier = "DossierCode";

        /// <summary>
        /// Représente le code du domaine prestataire du dossier
        /// </summary>
        public static readonly string CstCodeDomainePrestDossier = "CodeDomainePrestataire";

        /// <summary>
        /// Représente le nombre d'exercices du dossier
        /// </summary>
        public static readonly string CstNbExercicesDossier = "NbExercices";

        /// <summary>
        /// Représente le nombre de déclarations de TVAdu dossier
        /// </summary>
        public static readonly string CstNbDecltvaDossier = "NbDeclarationsTVA";

        /// <summary>
        /// Représente le nombre de prévisions de trésorerie du dossier
        /// </summary>
        public static readonly string CstNbPrevisionsTresoDossier = "NbPrevisionsTresorerieDossier";

        /// <summary>
        /// Représente le nombre de prévisions budgétaires du dossier
        /// </summary>
        public static readonly string CstNbPrevisionsBudgetairesDossier = "NbPrevisionsBudgetairesDossier";

        #endregion
    }
}
