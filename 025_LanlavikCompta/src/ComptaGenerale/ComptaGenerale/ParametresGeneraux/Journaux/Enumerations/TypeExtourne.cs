namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// Type d'extourne d'un journal d'extourne ou de stock initial (codes d'échange : 1e, 2e, de).
    /// </summary>
    public enum TypeExtourne
    {
        /// <summary>
        /// Extourne mensuelle.
        /// </summary>
        Mensuel,

        /// <summary>
        /// Extourne annuelle.
        /// </summary>
        Annuel,

        /// <summary>
        /// Extourne au premier jour de la période (code "1e").
        /// </summary>
        PremierJourPeriode,

        /// <summary>
        /// Extourne au dernier jour de la période (code "2e").
        /// </summary>
        DernierJourPeriode,

        /// <summary>
        /// Extourne à la date de saisie (code "de").
        /// </summary>
        DateSaisie,

        /// <summary>
        /// Extourne au deuxième jour de la période.
        /// </summary>
        Et
    }
}
