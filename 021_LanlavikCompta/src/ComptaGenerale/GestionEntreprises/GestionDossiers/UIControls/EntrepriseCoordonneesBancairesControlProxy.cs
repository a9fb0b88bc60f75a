namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.UIControls
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche EntrepriseCoordonneesBancairesControl
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier EntrepriseCoordonneesBancairesControl.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de EntrepriseCoordonneesBancairesControl.UIFormOpenerProxy</remarks>
    public class EntrepriseCoordonneesBancairesControlProxy : global::Lanlavik.Windows.UIFormProxy<EntrepriseCoordonneesBancairesControlProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public EntrepriseCoordonneesBancairesControlProxy():base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.UIControls.EntrepriseCoordonneesBancairesControl")
        {
        }


        #endregion
    }
}
