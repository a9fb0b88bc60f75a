namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des champs de la table RessourceChaine.
    /// </summary>
    internal static class ChampsTableResourceString
    {
        /// <summary>
        /// Nom du champ Langue.
        /// </summary>
        public const string Langue = "Langue";

        /// <summary>
        /// Nom du champ Pays.
        /// </summary>
        public const string Pays = "Pays";
    }
}
