namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations
{
    /// <summary>
    /// TypeTraitementAssociationDocument
    /// </summary>
    public enum TypeTraitementAssociationDocument
    {
        DansJournal,
        EC,
        HorsJournal,
        OD
    }
}
