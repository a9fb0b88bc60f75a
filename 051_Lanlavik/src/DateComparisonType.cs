namespace Lanlavik
{
    /// <summary>
    /// Partie des dates prise en compte par les comparaisons de <see cref="DateHelper"/>.
    /// </summary>
    public enum DateComparisonType
    {
        /// <summary>
        /// Compare la date seule (jour, mois, année), sans l'heure.
        /// </summary>
        DateOnly,
        /// <summary>
        /// Compare l'heure seule, sans la date.
        /// </summary>
        TimeOnly,
        /// <summary>
        /// Compare la date et l'heure.
        /// </summary>
        DateAndTime,
    }
}
