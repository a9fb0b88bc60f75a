namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Enumération TypeCategorieFiltreOperationBancaire (valeurs nommées par le code).
    /// </summary>
    public enum TypeCategorieFiltreOperationBancaire
    {
        SansCategorieOuExterne,
        Tous
    }
}
