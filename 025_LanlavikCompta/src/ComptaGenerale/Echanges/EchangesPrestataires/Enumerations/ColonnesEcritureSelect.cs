namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Noms des colonnes de la clé fonctionnelle d'une écriture (<see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.IdFonctionnelEcriture"/>),
    /// sous lesquels les valeurs sont lues dans une <see cref="Lanlavik.Data.EntityKey"/>.
    /// </summary>
    public static class ColonnesEcritureSelect
    {
        /// <summary>
        /// Site de création.
        /// </summary>
        public const string SiteCreation = "SiteCreation";

        /// <summary>
        /// Collaborateur de création.
        /// </summary>
        public const string CollaCreation = "CollaCreation";

        /// <summary>
        /// Numéro d'ordre.
        /// </summary>
        public const string NoOrdre = "NoOrdre";

        /// <summary>
        /// Date de création.
        /// </summary>
        public const string DateCreation = "DateCreation";

        /// <summary>
        /// Provenance.
        /// </summary>
        public const string Provenance = "Provenance";
    }
}
