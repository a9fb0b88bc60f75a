namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations
{
    /// <summary>
    /// Mode de qualification des relevés bancaires en compta collaborative.
    /// </summary>
    public enum TypeModeDeQualification
    {
        SansControle,
        AArrangerEnQualification,
        ArrangementAuto,
        Relevé
    }
}
