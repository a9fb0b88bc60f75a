namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class EnregistrerVueFormProxy : UIFormProxy<EnregistrerVueFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public EnregistrerVueFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Transverses.Vues.EnregistrerVueForm")
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public Lanlavik.Windows.DialogResult OuvrirFenetreEnregistrement(Vue vueEnCours, string codeFenetre, out VueUI vueASauvegarder)
        {
            vueASauvegarder = default(VueUI);

            var param = new object[] {
                vueEnCours,
                codeFenetre,
                vueASauvegarder};

            var result = (Lanlavik.Windows.DialogResult)InvokeFunction("OuvrirFenetreEnregistrement", param);

            vueASauvegarder = (VueUI)(param[2]);

            return result;
        }
    }
}
