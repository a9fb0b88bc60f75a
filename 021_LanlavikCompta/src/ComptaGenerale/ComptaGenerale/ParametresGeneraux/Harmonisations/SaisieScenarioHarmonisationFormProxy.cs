using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	/// <summary>
	/// SaisieScenarioHarmonisationForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
	public class SaisieScenarioHarmonisationFormProxy : UIFormProxy<SaisieScenarioHarmonisationFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieScenarioHarmonisationForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public SaisieScenarioHarmonisationFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisationForm")
		{
		}

		/// <summary>
		/// Invoke the OuvrirDepuisRubanAdministration of SaisieScenarioHarmonisationForm.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public void OuvrirDepuisRubanAdministration()
		{
			object[] args = new object[0];
			this.InvokeFunction("OuvrirDepuisRubanAdministration", args);
		}
	}
}
