using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	/// <summary>
	/// HarmoniserDossierForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
	public class HarmoniserDossierFormProxy : UIFormProxy<HarmoniserDossierFormProxy>
	{
		/// <summary>
		/// Creates a instance of HarmoniserDossierForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public HarmoniserDossierFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmoniserDossierForm")
		{
		}

		/// <summary>
		/// Invoke the HarmoniserDossier of HarmoniserDossierForm.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public void HarmoniserDossier()
		{
			object[] args = new object[0];
			this.InvokeFunction("HarmoniserDossier", args);
		}

		/// <summary>
		/// Invoke the HarmoniserListeDossier of HarmoniserDossierForm.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public void HarmoniserListeDossier()
		{
			object[] args = new object[0];
			this.InvokeFunction("HarmoniserListeDossier", args);
		}
	}
}
