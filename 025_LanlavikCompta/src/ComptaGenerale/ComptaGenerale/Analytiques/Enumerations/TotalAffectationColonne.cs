namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations
{
    /// <summary>
    /// Enumération TotalAffectationColonne (valeurs nommées par le code).
    /// </summary>
    public enum TotalAffectationColonne
    {
        Montant,
        Pourcentage,
        Quantite1,
        Quantite2
    }
}
