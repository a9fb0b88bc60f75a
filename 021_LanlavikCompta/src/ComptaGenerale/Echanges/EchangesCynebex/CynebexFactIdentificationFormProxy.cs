using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class CynebexFactIdentificationFormProxy : UIFormProxy<CynebexFactIdentificationFormProxy>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public CynebexFactIdentificationFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.CynebexFactIdentificationForm")
        {
        }
    }
}
