namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Périodicité des valeurs d'un dictionnaire.
    /// </summary>
    public enum TypePeriodicite
    {
        /// <summary>
        /// Valeurs périodiques
        /// </summary>
        Periodique,

        /// <summary>
        /// Valeurs non périodiques
        /// </summary>
        NonPeriodique,

        /// <summary>
        /// Valeurs par exercice
        /// </summary>
        Exercice,

        /// <summary>
        /// Valeurs sans restriction de période
        /// </summary>
        Ouvert
    }
}
