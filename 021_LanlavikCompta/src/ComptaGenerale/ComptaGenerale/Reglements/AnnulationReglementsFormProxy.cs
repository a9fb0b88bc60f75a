namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
#region Using Directives

    using Lanlavik.Data;
    using Lanlavik.Windows;
#endregion

    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.AnnulationReglementsForm"/>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class AnnulationReglementsFormProxy : UIFormProxy<AnnulationReglementsFormProxy>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public AnnulationReglementsFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.AnnulationReglementsForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir AnnulationReglementsForm
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public BusinessResult UIFormProxyOpenerTest()
        {
            object[] parameters = new object[] { };
            return (BusinessResult)InvokeFunction("UIFormProxyOpenerTest", parameters);
        }
    }

}
