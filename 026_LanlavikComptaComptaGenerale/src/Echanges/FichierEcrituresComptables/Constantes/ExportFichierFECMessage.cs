namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.Constantes
{
    /// <summary>
    /// Constantes des messages de l'export du fichier des écritures comptables (FEC).
    /// </summary>
    public static class ExportFichierFECMessage
    {
        /// <summary>
        /// Préfixe des ressources des erreurs de l'export FEC.
        /// </summary>
        public const string ERREURSEXPORTFECRESX = "ComptaGenerale.Echanges.FichierEcrituresComptables.ErreursExportFEC";
    }
}
