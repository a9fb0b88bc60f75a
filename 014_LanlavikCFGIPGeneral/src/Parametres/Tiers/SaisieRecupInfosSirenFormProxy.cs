namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieRecupInfosSirenForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisieRecupInfosSirenFormProxy : Lanlavik.Windows.UIFormProxy<SaisieRecupInfosSirenFormProxy>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisieRecupInfosSirenFormProxy()
            : base("CFGIP.General.UI", "Lanlavik.CFGIP.General.Parametres.Tiers.SaisieRecupInfosSirenForm")
        {
        }

        /// <summary>
        /// Demande le SIREN à l'utilisateur ; null s'il abandonne.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public string DonneSiren()
        {
            object[] fonctionParams = new object[0];
            string ret = (string) this.InvokeFunction("DonneSiren", fonctionParams);
            return (ret);
        }
    }
}
