namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique
{
    /// <summary>
    /// Vue principale d'une ligne d'affectation analytique.
    /// </summary>
    public interface ILigneAffectationAnalytiqueView
    {
    }
}
