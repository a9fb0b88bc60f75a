namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ChargerVueFormProxy : UIFormProxy<ChargerVueFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ChargerVueFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Transverses.Vues.ChargerVueForm")
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public Lanlavik.Windows.DialogResult OuvrirFenetreChargement(Vue vueEnCours, out VueUI VueACharger)
        {
            VueACharger = default(VueUI);

            var param = new object[] {
                vueEnCours,
                VueACharger};

            var result = (Lanlavik.Windows.DialogResult)InvokeFunction("OuvrirFenetreChargement", param);

            VueACharger = (VueUI)(param[1]);

            return result;
        }
    }
}
