using System;
using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// SelectionIconeCategorieForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
	public class SelectionIconeCategorieFormProxy : UIFormProxy<SelectionIconeCategorieFormProxy>
	{
		/// <summary>
		/// Creates a instance of SelectionIconeCategorieForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
		public SelectionIconeCategorieFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SelectionIconeCategorieForm")
		{
		}

		/// <summary>
		/// Invoke the AfficherModale of SelectionIconeCategorieForm.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
		public String AfficherModale(String nomIcone)
		{
			object[] args = new object[1]{nomIcone};
			return (String)this.InvokeFunction("AfficherModale", args);
		}
	}
}
