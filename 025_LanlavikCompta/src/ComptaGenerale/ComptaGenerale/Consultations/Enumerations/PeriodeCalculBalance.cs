namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Période d'un calcul de balance relative à la période courante P.
    /// </summary>
    public enum PeriodeCalculBalance
    {
        P,
        PMoins1,
        PPlus1,
        Total,
        PMoins2,
        PMoins3,
        PMoins4,
        PMoins5
    }
}
