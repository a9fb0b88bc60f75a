namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations
{
    /// <summary>
    /// TotalAffectationColonne
    /// </summary>
    public enum TotalAffectationColonne
    {
        Montant,
        Pourcentage,
        Quantite1,
        Quantite2
    }
}
