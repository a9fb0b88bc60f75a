namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class FusionDossierCompteBancaireFormProxy : UIFormProxy<FusionDossierCompteBancaireFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public FusionDossierCompteBancaireFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionDossierCompteBancaireForm")
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public System.Nullable<System.Guid> ShowModal(FusionDossierCompteBancaireUI fusionDossierCompteBancaireUI)
        {
            var param = new object[] {
                fusionDossierCompteBancaireUI};

            return (System.Nullable<System.Guid>)InvokeFunction("ShowModal", param);

        }
    }
}
