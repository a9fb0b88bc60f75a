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
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVAForm"/>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class ImpressionJournalTVAFormProxy : UIFormProxy<ImpressionJournalTVAFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public ImpressionJournalTVAFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVAForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir ImpressionJournalTVAForm
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public BusinessResult UIFormProxyOpenerTest()
        {   
            object[] parameters = new object[] { };
            return (BusinessResult)InvokeFunction("UIFormProxyOpenerTest", parameters);
        }    
    }

#endregion
}
