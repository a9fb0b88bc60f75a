using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.Listes
{
	/// <summary>
	/// PrefGeneraleLookupKinds UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class PrefGeneraleLookupKindsProxy : UIFormProxy<PrefGeneraleLookupKindsProxy>
	{
		/// <summary>
		/// Creates a instance of PrefGeneraleLookupKinds UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public PrefGeneraleLookupKindsProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.Listes.PrefGeneraleLookupKinds")
		{
		}
	}
}
