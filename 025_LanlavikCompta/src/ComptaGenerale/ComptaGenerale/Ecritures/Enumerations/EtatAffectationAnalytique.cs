namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération EtatAffectationAnalytique (valeurs nommées par le code).
    /// </summary>
    public enum EtatAffectationAnalytique
    {
        NonAffecte,
        AffectationDirecte,
        Affecte,
        Aucun
    }
}
