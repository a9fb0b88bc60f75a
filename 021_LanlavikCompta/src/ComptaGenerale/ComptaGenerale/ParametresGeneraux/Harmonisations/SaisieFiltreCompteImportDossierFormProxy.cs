using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	/// <summary>
	/// SaisieFiltreCompteImportDossierForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
	public class SaisieFiltreCompteImportDossierFormProxy : UIFormProxy<SaisieFiltreCompteImportDossierFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieFiltreCompteImportDossierForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public SaisieFiltreCompteImportDossierFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossierForm")
		{
		}

		/// <summary>
		/// Invoke the ShowModal of SaisieFiltreCompteImportDossierForm.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public FiltreCompteImportDossier ShowModal(FiltreCompteImportDossier filtreCompteImportDossier)
		{
			object[] args = new object[1]{filtreCompteImportDossier};
			return (FiltreCompteImportDossier)this.InvokeFunction("ShowModal", args);
		}
	}
}
