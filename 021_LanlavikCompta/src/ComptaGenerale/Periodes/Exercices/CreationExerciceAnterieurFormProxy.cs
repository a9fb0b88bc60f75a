using Lanlavik.Data;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
	public class CreationExerciceAnterieurFormProxy : UIFormProxy<CreationExerciceAnterieurFormProxy>
	{

	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public CreationExerciceAnterieurFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.CreationExerciceAnterieurForm")
		{
		}

	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public Exercice AfficherModale(Exercice exerciceCourant)
		{
			var result = (Exercice) base.InvokeFunction("AfficherModale", exerciceCourant);
			return result;
		}

	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public BusinessResult UIFormProxyOpenerTest()
		{
			var result = (BusinessResult) base.InvokeFunction("UIFormProxyOpenerTest");
			return result;
		}

	}
}
