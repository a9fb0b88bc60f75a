/*
 * Proxy for the StyleImpressionLookupKind type, marked as generated code; its target name has no
 * Form suffix, and it adds no calls.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.Lookup
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class StyleImpressionLookupKindProxy : UIFormProxy<StyleImpressionLookupKindProxy>
    {
        /// <summary>
        /// Passes the module string and full type name that the base class uses to reach the
        /// target.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public StyleImpressionLookupKindProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.Lookup.StyleImpressionLookupKind")
        {
        }
    }
}
