namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures.Enumerations
{
    /// <summary>
    /// Périodicité d'un modèle d'écriture
    /// </summary>
    public enum PeriodiciteEcritureModeleV1
    {
        /// <summary>
        /// Aucune périodicité
        /// </summary>
        Aucune,
        /// <summary>
        /// Quotidienne
        /// </summary>
        Quotidienne,
        /// <summary>
        /// Hebdomadaire
        /// </summary>
        Hebdomadaire,
        /// <summary>
        /// Mensuelle
        /// </summary>
        Mensuelle,
        /// <summary>
        /// Bimestrielle
        /// </summary>
        Bimestrielle,
        /// <summary>
        /// Trimestrielle
        /// </summary>
        Trimestrielle,
        /// <summary>
        /// Quadrimestrielle
        /// </summary>
        Quadrimestrielle,
        /// <summary>
        /// Semestrielle
        /// </summary>
        Semestrielle,
        /// <summary>
        /// Annuelle
        /// </summary>
        Annuelle
    }
}
