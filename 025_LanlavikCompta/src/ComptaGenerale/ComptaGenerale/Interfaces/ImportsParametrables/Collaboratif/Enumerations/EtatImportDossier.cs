namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// EtatImportDossier
    /// </summary>
    public enum EtatImportDossier
    {
        INTERROMPU,
        ACYCLE,
        CBLEINTERROMPU,
        GENERATIONINTERROMPUE
    }
}
