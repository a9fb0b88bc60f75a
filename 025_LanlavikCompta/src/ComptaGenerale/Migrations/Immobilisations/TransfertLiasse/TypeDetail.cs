namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.TransfertLiasse
{
    /// <summary>
    /// Type d'une ligne d'immobilisation transférée vers les états financiers.
    /// </summary>
    public enum TypeDetail
    {
        Amortissement,
        Cede,
        Immo,
        Standard
    }
}
