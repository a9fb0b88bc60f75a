namespace Lanlavik.Data
{
    /// <summary>
    /// Famille d'unités d'une valeur à rendre lisible.
    /// </summary>
    public enum UnitHumanizer
    {
        /// <summary>
        /// Taille en octets.
        /// </summary>
        Size,

        /// <summary>
        /// Débit en octets par seconde.
        /// </summary>
        Rate
    }
}
