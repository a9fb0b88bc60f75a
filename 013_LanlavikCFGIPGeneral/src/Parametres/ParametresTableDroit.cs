namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des paramètres des procédures stockées de la table Droit.
    /// </summary>
    internal static class ParametresTableDroit
    {
        /// <summary>
        /// Nom du paramètre RoleId .
        /// </summary>
        public const string RoleId = "@RoleId";

        /// <summary>
        /// Nom du paramètre FonctionnaliteModuleApplicatifApplicationId.
        /// </summary>
        public const string FonctionnaliteModuleApplicatifApplicationId = "@FonctionnaliteModuleApplicatifApplicationId";

        /// <summary>
        /// Nom du paramètre FonctionnaliteModuleApplicatifCode.
        /// </summary>
        public const string FonctionnaliteModuleApplicatifCode = "@FonctionnaliteModuleApplicatifCode";

        /// <summary>
        /// Nom du paramètre FonctionnaliteCode.
        /// </summary>
        public const string FonctionnaliteCode = "@FonctionnaliteCode";

        /// <summary>
        /// Nom du paramètre DomaineId .
        /// </summary>
        public const string DomaineId = "@DomaineId";
    }
}
