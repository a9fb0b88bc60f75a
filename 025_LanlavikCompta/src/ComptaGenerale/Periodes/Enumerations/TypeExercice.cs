namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    using Data;

    /// <summary>
    /// définit quel exercice on veut gérér.
    /// </summary>
    [EnumDescription("")]
    public enum TypeExercice
    {
        /// <summary>
        /// Déclotûre.
        /// </summary>
        [EnumValueDescription("N+1", (uint)TypeExercice.Nplus1)]
        Nplus1 = 0,

        /// <summary>
        /// L'exercice en cours.
        /// </summary>
        [EnumValueDescription("N", (uint)TypeExercice.N)]
        N = 1,

        /// <summary>
        /// N-1, pour les annulations de clôture.
        /// </summary>
        [EnumValueDescription("N-1", (uint)TypeExercice.Nmoins1)]
        Nmoins1 = 2,

        /// <summary>
        /// N-2 (pour les déclotures).
        /// </summary>
        [EnumValueDescription("N-2", (uint)TypeExercice.Nmoins2)]
        Nmoins2 = 3,
    }
}
