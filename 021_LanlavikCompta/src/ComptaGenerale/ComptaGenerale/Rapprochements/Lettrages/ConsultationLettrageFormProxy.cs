namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
#region Using Directives

    using System.ComponentModel;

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
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageForm"/>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class ConsultationLettrageFormProxy : UIFormProxy<ConsultationLettrageFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public ConsultationLettrageFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageForm")
        {
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void OnClosing(CancelEventArgs e)
        {   
            object[] parameters = new object[] { e };
            InvokeFunction("OnClosing", parameters);
        }    
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void ShowModale()
        {   
            object[] parameters = new object[] { };
            InvokeFunction("ShowModale", parameters);
        }    
    }

#endregion
}
