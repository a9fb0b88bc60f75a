namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieTypeConventionForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisieTypeConventionFormProxy : Lanlavik.Windows.UIFormProxy<SaisieTypeConventionFormProxy>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisieTypeConventionFormProxy()
            : base("CFGIP.General.UI", "Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm")
        {
        }
    }
}
