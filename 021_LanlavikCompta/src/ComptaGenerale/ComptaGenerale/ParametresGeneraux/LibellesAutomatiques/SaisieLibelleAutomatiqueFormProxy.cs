using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// SaisieLibelleAutomatiqueForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class SaisieLibelleAutomatiqueFormProxy : UIFormProxy<SaisieLibelleAutomatiqueFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieLibelleAutomatiqueForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public SaisieLibelleAutomatiqueFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm")
		{
		}
	}
}
