namespace Lanlavik.CFGIP.General.Tiers
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisiePartenaireForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisiePartenaireFormProxy : Lanlavik.Windows.UIFormProxy<SaisiePartenaireFormProxy>
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisiePartenaireFormProxy()
            : base("CFGIP.General.UI", "Lanlavik.CFGIP.General.Tiers.SaisiePartenaireForm")
        {
        }

        /// <summary>
        /// Ouvre la saisie des partenaires sans client rattaché
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void ShowSaisieSansClientRattache()
        {
            this.InvokeFunction("ShowSaisieSansClientRattache");
        }
    }
}
