namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    /// <summary>
    /// Défini les contenus associés à la période (valeur de références, présence d'un visa et ...).
    /// </summary>
    [System.Flags]
    public enum NiveauContenuPeriode
    {
        /// <summary>
        /// Zero means base information only, and it is always present; a test with
        /// HasFlag(InfoBase) is true for any value.
        /// </summary>
        InfoBase = 0,
        /// <summary>
        /// InfoVisa adds visa information on top of the base level.
        /// </summary>
        InfoVisa = 1 << 0,
        /// <summary>
        /// Clef adds the key information of the period (its identifiers) on top of the base level.
        /// </summary>
        Clef = 1 << 1,
        /// <summary>
        /// Informationnel ajoute les informations de la période données à titre indicatif (sélection des périodes de travail).
        /// </summary>
        Informationnel = 1 << 2,
    }
}
