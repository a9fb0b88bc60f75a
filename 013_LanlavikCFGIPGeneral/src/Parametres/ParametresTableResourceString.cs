namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des paramètres des procédures stockées de la vue RessourceChraine.
    /// </summary>
    internal static class ParametresTableResourceString
    {
        /// <summary>
        /// Nom du paramètre Langue.
        /// </summary>
        public const string Langue = "@Langue";

        /// <summary>
        /// Nom du paramètre Pays.
        /// </summary>
        public const string Pays = "@Pays";
    }
}
