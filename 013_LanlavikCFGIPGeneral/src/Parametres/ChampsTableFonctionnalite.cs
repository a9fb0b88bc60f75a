namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des champs de la table Fonctionnalite.
    /// </summary>
    internal static class ChampsTableFonctionnalite
    {
        /// <summary>
        /// Nom du champ ModuleApplicatifApplicationId.
        /// </summary>
        public const string ModuleApplicatifApplicationId = "ModuleApplicatifApplicationId";

        /// <summary>
        /// Nom du champ ModuleApplicatifCode.
        /// </summary>
        public const string ModuleApplicatifCode = "ModuleApplicatifCode";

        /// <summary>
        /// Nom du champ Code.
        /// </summary>
        public const string Code = "Code";

        /// <summary>
        /// Nom du champ Libelle.
        /// </summary>
        public const string Libelle = "LibelleResourceId";

        /// <summary>
        /// Nom du champ OrdreAffichage.
        /// </summary>
        public const string OrdreAffichage = "OrdreAffichage";

        /// <summary>
        /// Nom du champ Description.
        /// </summary>
        public const string Description = "DescriptionResourceId";

        /// <summary>
        /// Nom du champ ParentModuleApplicatifApplicationId.
        /// </summary>
        public const string ParentModuleApplicatifApplicationId = "ParentModuleApplicatifApplicationId";

        /// <summary>
        /// Nom du champ ParentModuleApplicatifCode.
        /// </summary>
        public const string ParentModuleApplicatifCode = "ParentModuleApplicatifCode";

        /// <summary>
        /// Nom du champ ParentCode.
        /// </summary>
        public const string ParentCode = "ParentCode";

        /// <summary>
        /// Nom du champ AccesFAH.
        /// </summary>
        public const string AccesFAH = "AccesFAH";
    }
}
