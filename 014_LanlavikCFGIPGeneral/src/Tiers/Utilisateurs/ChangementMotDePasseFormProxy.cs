namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe qui permet d'utiliser les services de ChangementMotDePasseForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class ChangementMotDePasseFormProxy : Lanlavik.Windows.UIFormProxy<ChangementMotDePasseFormProxy>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public ChangementMotDePasseFormProxy()
            : base("CFGIP.General.UI", "Lanlavik.CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseForm")
        {
        }
    }
}
