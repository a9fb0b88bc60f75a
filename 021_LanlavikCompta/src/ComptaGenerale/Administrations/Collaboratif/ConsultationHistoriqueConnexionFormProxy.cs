namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche ConsultationHistoriqueConnexionForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier ConsultationHistoriqueConnexionForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de ConsultationHistoriqueConnexion.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ConsultationHistoriqueConnexionFormProxy : global::Lanlavik.Windows.UIFormProxy<ConsultationHistoriqueConnexionFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ConsultationHistoriqueConnexionFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexionForm")
        {
        }


        #endregion
    }
}
