namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// Enumération PeriodeIndicateurComptable (valeurs nommées par le code).
    /// </summary>
    public enum PeriodeIndicateurComptable
    {
        PeriodeEnCours,
        PeriodeNMoins1,
        PeriodeNMoins2
    }
}
