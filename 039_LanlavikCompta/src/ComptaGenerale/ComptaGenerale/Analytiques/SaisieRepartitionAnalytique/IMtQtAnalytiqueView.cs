namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique
{
    /// <summary>
    /// Vue principale du montant et des quantités d'une affectation analytique.
    /// </summary>
    public interface IMtQtAnalytiqueView
    {
    }
}
