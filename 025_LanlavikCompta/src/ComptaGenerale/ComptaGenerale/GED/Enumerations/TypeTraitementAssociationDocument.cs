namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations
{
    /// <summary>
    /// Enumération TypeTraitementAssociationDocument (valeurs nommées par le code).
    /// </summary>
    public enum TypeTraitementAssociationDocument
    {
        DansJournal,
        EC,
        HorsJournal,
        OD
    }
}
