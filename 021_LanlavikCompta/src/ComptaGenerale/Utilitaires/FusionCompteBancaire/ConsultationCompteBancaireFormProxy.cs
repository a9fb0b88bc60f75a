namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class ConsultationCompteBancaireFormProxy : UIFormProxy<ConsultationCompteBancaireFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public ConsultationCompteBancaireFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.ConsultationCompteBancaireForm")
        {
        }
    }
}
