using Lanlavik.Data;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
	public class VerrouillageMouvementsFormProxy : UIFormProxy<VerrouillageMouvementsFormProxy>
	{

	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public VerrouillageMouvementsFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.VerrouillageMouvementsForm")
		{
		}

	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public BusinessResult UIFormProxyOpenerTest()
		{
			var result = (BusinessResult) base.InvokeFunction("UIFormProxyOpenerTest");
			return result;
		}

	}
}
