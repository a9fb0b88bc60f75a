namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération EtatImportDossier (valeurs nommées par le code).
    /// </summary>
    public enum EtatImportDossier
    {
        INTERROMPU,
        ACYCLE,
        CBLEINTERROMPU,
        GENERATIONINTERROMPUE
    }
}
