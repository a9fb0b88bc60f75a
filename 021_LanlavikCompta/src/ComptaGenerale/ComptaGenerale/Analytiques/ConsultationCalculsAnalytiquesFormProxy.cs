namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de ConsultationCalculsAnalytiquesForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
	public class ConsultationCalculsAnalytiquesFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationCalculsAnalytiquesFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public ConsultationCalculsAnalytiquesFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationCalculsAnalytiquesForm")
		{
		}
    }
}
