namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class PurgeHistoriqueSuppressionProxy : UIFormProxy<PurgeHistoriqueSuppressionProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public PurgeHistoriqueSuppressionProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.PurgeHistoriqueSuppressionForm")
        {
        }
    }
}
