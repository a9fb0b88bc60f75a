using Lanlavik.Windows;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
	/// <summary>
	/// VisualisationDocumentForm UI Proxy.
	/// </summary>
	[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
	public class VisualisationDocumentFormProxy : UIFormProxy<VisualisationDocumentFormProxy>
	{
		/// <summary>
		/// Creates a instance of VisualisationDocumentForm UI Proxy.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
		public VisualisationDocumentFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.VisualisationDocumentForm")
		{
		}

		/// <summary>
		/// Invoke the OuvrirVisualisationDocument of VisualisationDocumentForm.
		/// </summary>
		[GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
		public void OuvrirVisualisationDocument(ContexteVisualisationDocument document)
		{
			object[] args = new object[1]{document};
			this.InvokeFunction("OuvrirVisualisationDocument", args);
		}
	}
}
