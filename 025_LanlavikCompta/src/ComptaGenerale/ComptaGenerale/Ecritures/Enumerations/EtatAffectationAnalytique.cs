namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// EtatAffectationAnalytique
    /// </summary>
    public enum EtatAffectationAnalytique
    {
        NonAffecte,
        AffectationDirecte,
        Affecte,
        Aucun
    }
}
