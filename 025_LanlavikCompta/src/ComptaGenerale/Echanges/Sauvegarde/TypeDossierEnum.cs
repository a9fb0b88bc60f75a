namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    /// <summary>
    /// Type du dossier sauvegardé ou remonté, tel que le code natif le transmet (entier TypeDossier de
    /// SauvegardeDossierInterop et de InfoDefinitionSauvegardeDossier).
    /// </summary>
    /// <remarks>
    /// 1 désigne un dossier étalon : c'est la valeur que l'interop de suppression traite comme étalon.
    /// </remarks>
    public enum TypeDossierEnum
    {
        /// <summary>
        /// Dossier étalon.
        /// </summary>
        DossierEtalon = 1,

        /// <summary>
        /// Etablissement d'une entreprise.
        /// </summary>
        Etablissement
    }
}
