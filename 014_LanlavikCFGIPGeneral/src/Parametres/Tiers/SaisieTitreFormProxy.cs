namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieTitreForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisieTitreFormProxy : Lanlavik.Windows.UIFormProxy<SaisieTitreFormProxy>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisieTitreFormProxy()
            : base("CFGIP.General.UI", "Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTitreForm")
        {
        }
    }
}
