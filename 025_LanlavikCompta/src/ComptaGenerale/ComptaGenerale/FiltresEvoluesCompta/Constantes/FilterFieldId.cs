namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.Constantes
{
    /// <summary>
    /// Identifiant des champs du filtre qui sont également les identifiants des variables du dictionnaire
    /// </summary>
    public static class FilterFieldId
    {
        /// <summary>
        /// Identifiant de la catégorie de revenu du dossier
        /// </summary>
        public static readonly string CategRevenuId = "CATEGREV";
        /// <summary>
        /// Identifiant du regime fiscal du dossier
        /// </summary>
        public static readonly string RegimeFiscalId = "REGIMEFISC";
        /// <summary>
        /// Identifiant de la forme Sociétaire
        /// </summary>
        public static readonly string FormeSocietaireId = "FORMESOCIE";
        /// <summary>
        /// Identifiant de la forme juridique
        /// </summary>
        public static readonly string FormeJuridiqueId = "FORMEJURID";
        /// <summary>
        /// Identifiant de l'activité
        /// </summary>
        public static readonly string ActiviteId = "ACTIVITEID";
        /// <summary>
        /// Identifiant de la catégorie de service
        /// </summary>
        public static readonly string CategServiceId = "CATEGSERV";
        /// <summary>
        /// Identifiant du niveau du collaborateur ne plus utiliser
        /// </summary>
        public static readonly string NiveauCollaborateurNePlusUtiliserId = "NIVEAUCOLLA";
        /// <summary>
        /// Constante interne à SysUtil.Metier.TortaliaPluginHelper.EvaluerDictionnaire (OffreCollab), elle indique une condition vrai à substituer
        /// </summary>
        public static readonly string SubstitutionConditionVrai = "CONDITIONVRAI";
    }
}
