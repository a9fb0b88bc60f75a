namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des champs de la table Droit.
    /// </summary>
    internal static class ChampsTableDroit
    {
        /// <summary>
        /// Nom du champ RoleId.
        /// </summary>
        public const string RoleId = "RoleId";

        /// <summary>
        /// Nom du champ FonctionnaliteModuleApplicatifApplicationId.
        /// </summary>
        public const string FonctionnaliteModuleApplicatifApplicationId = "FonctionnaliteModuleApplicatifApplicationId";

        /// <summary>
        /// Nom du champ FonctionnaliteModuleApplicatifCode.
        /// </summary>
        public const string FonctionnaliteModuleApplicatifCode = "FonctionnaliteModuleApplicatifCode";

        /// <summary>
        /// Nom du champ FonctionnaliteCode.
        /// </summary>
        public const string FonctionnaliteCode = "FonctionnaliteCode";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";
    }
}
