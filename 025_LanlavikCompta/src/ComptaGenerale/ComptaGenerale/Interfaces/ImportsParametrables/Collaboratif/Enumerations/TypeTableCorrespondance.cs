namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération TypeTableCorrespondance (valeurs nommées par le code).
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
