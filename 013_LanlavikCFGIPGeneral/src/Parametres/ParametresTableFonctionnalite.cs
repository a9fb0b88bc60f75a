namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des paramètres des procédures stockées de la table Fonctionnalite.
    /// </summary>
    internal static class ParametresTableFonctionnalite
    {
        /// <summary>
        /// Nom du paramètre ModuleApplicatifApplicationId.
        /// </summary>
        public const string ModuleApplicatifApplicationId = "@ModuleApplicatifApplicationId";

        /// <summary>
        /// Nom du paramètre ModuleApplicatifCode.
        /// </summary>
        public const string ModuleApplicatifCode = "@ModuleApplicatifCode";

        /// <summary>
        /// Nom du paramètre Code.
        /// </summary>
        public const string Code = "@Code";

        /// <summary>
        /// Nom du paramètre Libelle.
        /// </summary>
        public const string Libelle = "@LibelleResourceId";

        /// <summary>
        /// Nom du paramètre OrdreAffichage.
        /// </summary>
        public const string OrdreAffichage = "@OrdreAffichage";

        /// <summary>
        /// Nom du paramètre Description.
        /// </summary>
        public const string Description = "@DescriptionResourceId";

        /// <summary>
        /// Nom du paramètre ParentModuleApplicatifApplicationId.
        /// </summary>
        public const string ParentModuleApplicatifApplicationId = "@ParentModuleApplicatifApplicationId";

        /// <summary>
        /// Nom du paramètre ParentModuleApplicatifCode.
        /// </summary>
        public const string ParentModuleApplicatifCode = "@ParentModuleApplicatifCode";

        /// <summary>
        /// Nom du paramètre ParentCode.
        /// </summary>
        public const string ParentCode = "@ParentCode";

        /// <summary>
        /// Nom du paramètre AccesFAH.
        /// </summary>
        public const string AccesFAH = "@AccesFAH";
    }
}
