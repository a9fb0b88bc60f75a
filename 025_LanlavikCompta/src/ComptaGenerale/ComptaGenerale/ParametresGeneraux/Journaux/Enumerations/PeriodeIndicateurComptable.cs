namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// PeriodeIndicateurComptable
    /// </summary>
    public enum PeriodeIndicateurComptable
    {
        PeriodeEnCours,
        PeriodeNMoins1,
        PeriodeNMoins2
    }
}
