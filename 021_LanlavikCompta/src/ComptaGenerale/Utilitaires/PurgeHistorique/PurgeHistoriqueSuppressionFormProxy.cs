namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class PurgeHistoriqueSuppressionFormProxy : UIFormProxy<PurgeHistoriqueSuppressionFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public PurgeHistoriqueSuppressionFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.PurgeHistoriqueSuppressionForm")
        {
        }
    }
}
