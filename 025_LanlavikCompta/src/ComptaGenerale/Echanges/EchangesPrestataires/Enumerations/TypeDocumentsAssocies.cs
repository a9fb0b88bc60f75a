namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Documents associés envoyés en GED.
    /// </summary>
    public enum TypeDocumentsAssocies
    {
        Aucun,
        TousLesDocuments
    }
}
