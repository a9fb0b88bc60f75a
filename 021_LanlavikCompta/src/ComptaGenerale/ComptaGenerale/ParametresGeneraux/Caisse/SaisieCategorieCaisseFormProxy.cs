using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
	/// <summary>
	/// SaisieCategorieCaisseForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class SaisieCategorieCaisseFormProxy : UIFormProxy<SaisieCategorieCaisseFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieCategorieCaisseForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public SaisieCategorieCaisseFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieCategorieCaisseForm")
		{
		}
	}
}
