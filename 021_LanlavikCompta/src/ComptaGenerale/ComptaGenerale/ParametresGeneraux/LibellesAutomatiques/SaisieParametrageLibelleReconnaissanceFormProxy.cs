using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// SaisieParametrageLibelleReconnaissanceForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class SaisieParametrageLibelleReconnaissanceFormProxy : UIFormProxy<SaisieParametrageLibelleReconnaissanceFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieParametrageLibelleReconnaissanceForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public SaisieParametrageLibelleReconnaissanceFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissanceForm")
		{
		}
	}
}
