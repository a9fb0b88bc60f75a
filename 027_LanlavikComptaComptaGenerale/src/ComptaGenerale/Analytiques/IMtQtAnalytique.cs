namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Montant et quantités affectés à une ligne d'affectation analytique, entité principale de leur vue.
    /// </summary>
    public interface IMtQtAnalytique
    {
    }
}
