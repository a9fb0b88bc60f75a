namespace Lanlavik.Progiciel.Data.Treatment
{
    /// <summary>
    /// Propriétés d'un rapport de traitement sur lesquelles porte un filtre.
    /// </summary>
    public enum TreatmentReportProperty
    {
        Id,
        IdFonctionnel,
        TreatmentType,
        TreatmentTypeId,
        StatutTraitement,
        EndDate,
        Content,
        UserFolderCode
    }
}
