namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik;
    using Lanlavik.Windows;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Proxy du formulaire InformationsParametragesActifsForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class InformationsParametragesActifsFormProxy : UIFormProxy<InformationsParametragesActifsFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de InformationsParametragesActifsFormProxy.
        /// </summary>
        /// <remarks>
        /// Code généré automatiquement. Ne pas modifier.
        /// </remarks>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public InformationsParametragesActifsFormProxy()
            : base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.InformationsParametragesActifsFo" +
                        "rm")
        {
        }
    }
}
