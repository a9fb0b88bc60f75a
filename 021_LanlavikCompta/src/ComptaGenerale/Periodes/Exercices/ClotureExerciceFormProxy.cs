using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
	public class ClotureExerciceFormProxy : UIFormProxy<ClotureExerciceFormProxy>
	{

	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public ClotureExerciceFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureExerciceForm")
		{
		}

	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void ShowClotureExercice(TypeCloture typeCloture)
		{
			base.InvokeFunction("ShowClotureExercice", typeCloture);
		}

	}
}
