namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des paramètres des procédures stockées de la table ModuleApplicatif.
    /// </summary>
    internal static class ParametresTableModuleApplicatif
    {
        /// <summary>
        /// Nom du champ ApplicationId.
        /// </summary>
        public const string ApplicationId = "@ApplicationId";

        /// <summary>
        /// Nom du champ Code.
        /// </summary>
        public const string Code = "@Code";

        /// <summary>
        /// Nom du champ Libelle.
        /// </summary>
        public const string Libelle = "@Libelle";
    }
}
