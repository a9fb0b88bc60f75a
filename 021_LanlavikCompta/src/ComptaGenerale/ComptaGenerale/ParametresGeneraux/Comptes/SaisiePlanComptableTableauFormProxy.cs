using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	/// <summary>
	/// SaisiePlanComptableTableauForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class SaisiePlanComptableTableauFormProxy : UIFormProxy<SaisiePlanComptableTableauFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisiePlanComptableTableauForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public SaisiePlanComptableTableauFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisiePlanComptableTableauForm")
		{
		}
	}
}
