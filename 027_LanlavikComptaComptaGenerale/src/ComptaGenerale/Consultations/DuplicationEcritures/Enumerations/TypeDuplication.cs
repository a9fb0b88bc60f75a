namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.Enumerations
{
    /// <summary>
    /// Type de duplication des écritures
    /// </summary>
    public enum TypeDuplication
    {
        /// <summary>
        /// Duplication des écritures
        /// </summary>
        Duplication,

        /// <summary>
        /// Extourne des écritures
        /// </summary>
        Extourne
    }
}
