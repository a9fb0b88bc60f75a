namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Préfixes des noms d'éléments contrôlés par <see cref="CheckNotNullAttribute"/>.
    /// </summary>
    public static class StringCheckFacility
    {
        /// <summary>
        /// Préfixe des éléments d'un type à sérialiser.
        /// </summary>
        public const string PrefixTypeASerialiser = "Type à sérialiser";
    }
}
