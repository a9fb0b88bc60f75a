using Lanlavik.Data;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
	public class ArreteEtValidationEcrituresFormProxy : UIFormProxy<ArreteEtValidationEcrituresFormProxy>
	{

	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public ArreteEtValidationEcrituresFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcrituresForm")
		{
		}

	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void OuvrirValidationEcritures()
		{
			base.InvokeFunction("OuvrirValidationEcritures");
		}

	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public BusinessResult UIFormProxyOpenerTest()
		{
			var result = (BusinessResult) base.InvokeFunction("UIFormProxyOpenerTest");
			return result;
		}

	}
}
