using System.CodeDom.Compiler;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
	public class ProcessusClotureExerciceFormProxy : UIFormProxy<ProcessusClotureExerciceFormProxy>
	{
	    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public ProcessusClotureExerciceFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ProcessusClotureExerciceForm")
		{
		}
	}
}
