using System;
using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	/// <summary>
	/// SaisieParametragePCForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class SaisieParametragePCFormProxy : UIFormProxy<SaisieParametragePCFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieParametragePCForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public SaisieParametragePCFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm")
		{
		}

		/// <summary>
		/// Invoke the CreerCompteModale of SaisieParametragePCForm.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public Compte CreerCompteModale(String numeroCompte)
		{
			object[] args = new object[1]{numeroCompte};
			return (Compte)this.InvokeFunction("CreerCompteModale", args);
		}
	}
}
