namespace Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Enumerations
{
    /// <summary>
    /// Mode de qualification des opérations en compta collaborative
    /// </summary>
    public enum TypeModeDeQualificationV1
    {
        AArrangerEnQualification,
        ArrangementAuto
    }
}
