namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des champs de la table Titre.
    /// </summary>
    internal static class ChampsTableTitre
    {
        /// <summary>
        /// Nom du champ Id.
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// Nom du champ Code.
        /// </summary>
        public const string Code = "Code";

        /// <summary>
        /// Nom du champ Libelle.
        /// </summary>
        public const string Libelle = "Libelle";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";
    }
}
