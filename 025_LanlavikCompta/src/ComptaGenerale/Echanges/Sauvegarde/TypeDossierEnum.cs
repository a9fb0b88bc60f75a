namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    /// <summary>
    /// Type du dossier sauvegardé ou remonté, tel que le code natif le transmet (entier TypeDossier de
    /// SauvegardeDossierInterop et de InfoDefinitionSauvegardeDossier).
    /// </summary>
    /// <remarks>
    /// Constantes entières : le code les compare directement à l'entier TypeDossier.
    /// 1 désigne un dossier étalon : c'est la valeur que l'interop de suppression traite comme étalon.
    /// </remarks>
    public static class TypeDossierEnum
    {
        /// <summary>
        /// Dossier étalon.
        /// </summary>
        public const int DossierEtalon = 1;

        /// <summary>
        /// Etablissement d'une entreprise.
        /// </summary>
        public const int Etablissement = 2;
    }
}
