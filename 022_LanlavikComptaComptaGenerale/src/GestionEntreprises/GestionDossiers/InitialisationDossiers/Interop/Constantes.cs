namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Interop
{
    /// <summary>
    /// Constantes des contrats d'échange Interop de l'initialisation des dossiers.
    /// </summary>
    public static class Constantes
    {
        /// <summary>
        /// Espace de noms XML des contrats de données Interop du compte dossier.
        /// </summary>
        public const string CompteDossierInteropNamespace = "http://schemas.lanlavik.fr/Compta/ComptaGenerale/CompteDossier/Interop";
    }
}
