namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche SaisieFicheEntrepriseForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier SaisieFicheEntrepriseForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de SaisieFicheEntreprise.UIFormOpenerProxy</remarks>
    public class SaisieFicheEntrepriseFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieFicheEntrepriseFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieFicheEntrepriseFormProxy():base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm")
        {
        }


        #endregion
    }
}
