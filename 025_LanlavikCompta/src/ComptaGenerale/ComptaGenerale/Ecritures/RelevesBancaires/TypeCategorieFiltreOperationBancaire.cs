namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// TypeCategorieFiltreOperationBancaire
    /// </summary>
    public enum TypeCategorieFiltreOperationBancaire
    {
        SansCategorieOuExterne,
        Tous
    }
}
