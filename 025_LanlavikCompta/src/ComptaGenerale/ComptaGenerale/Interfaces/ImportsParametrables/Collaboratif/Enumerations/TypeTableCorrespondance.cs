namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// TypeTableCorrespondance
    /// </summary>
    public enum TypeTableCorrespondance
    {
        ComptesAuxiliaires,
        Activite,
        ComptesGeneraux,
        Journaux,
        ModeRglt,
        Tva,
        Aucun,
        CompteContrepartie
    }
}
