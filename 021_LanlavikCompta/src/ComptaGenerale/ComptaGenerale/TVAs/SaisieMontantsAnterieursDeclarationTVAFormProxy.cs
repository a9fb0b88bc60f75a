namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
#region Using Directives


    using Lanlavik.Windows;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
#endregion

#region Declarations des proxies

    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieMontantsAnterieursDeclarationTVAForm"/>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class SaisieMontantsAnterieursDeclarationTVAFormProxy : UIFormProxy<SaisieMontantsAnterieursDeclarationTVAFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public SaisieMontantsAnterieursDeclarationTVAFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieMontantsAnterieursDeclarationTVAForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir SaisieMontantsAnterieursDeclarationTVAForm
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public BusinessResult UIFormProxyOpenerTest()
        {   
            object[] parameters = new object[] { };
            return (BusinessResult)InvokeFunction("UIFormProxyOpenerTest", parameters);
        }    
        /// <summary>
        /// Ouvre la vue dans un dialog, avec un retour vrai lorsque la validation du formulaire à été clique.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public bool ShowDialogAvecRetourDeModif(DeclarationTVAUI declaration)
        {   
            object[] parameters = new object[] { declaration };
            return (bool)InvokeFunction("ShowDialogAvecRetourDeModif", parameters);
        }    
    }

#endregion
}
