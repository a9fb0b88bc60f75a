namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche InitialisationDossierForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier InitialisationDossierForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de InitialisationDossier.UIFormOpenerProxy</remarks>
    public class InitialisationDossierFormProxy : global::Lanlavik.Windows.UIFormProxy<InitialisationDossierFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public InitialisationDossierFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierForm")
        {
        }


        #endregion
    }
}
