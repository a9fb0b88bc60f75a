namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération NiveauContenuImportDossier (valeurs nommées par le code).
    /// </summary>
    public enum NiveauContenuImportDossier
    {
        ENTETE
    }
}
