using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
	/// <summary>
	/// SaisieParametreCaisseModeReglementForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
	public class SaisieParametreCaisseModeReglementFormProxy : UIFormProxy<SaisieParametreCaisseModeReglementFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieParametreCaisseModeReglementForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
		public SaisieParametreCaisseModeReglementFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglementForm")
		{
		}
	}
}
