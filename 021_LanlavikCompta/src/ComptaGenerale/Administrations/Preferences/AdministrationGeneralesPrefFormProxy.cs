namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de AdministrationGeneralesPrefForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class AdministrationGeneralesPrefFormProxy : Lanlavik.Windows.UIFormProxy<AdministrationGeneralesPrefFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public AdministrationGeneralesPrefFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.AdministrationGeneralesPrefForm")
		{
		}
    }
}
