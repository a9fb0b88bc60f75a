namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche AssistantInitialisationDossierFahForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier AssistantInitialisationDossierFahForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de InitialisationDossierFAH.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
    public class AssistantInitialisationDossierFahFormProxy : global::Lanlavik.Windows.UIFormProxy<AssistantInitialisationDossierFahFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public AssistantInitialisationDossierFahFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFahForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode LancerAssistant de AssistantInitialisationDossierFahForm</para>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void LancerAssistant()
        {
            // The assistant is started with no arguments, so the array stays empty.
            object[] parameters = new object[] { };

            // Any return value from the screen is ignored; failures inside the screen surface from
            // this call.
            base.InvokeFunction("LancerAssistant", parameters);
        }

        #endregion
    }
}
