namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieLibelleEditionForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
	public class SaisieLibelleEditionFormProxy : Lanlavik.Windows.UIFormProxy<SaisieLibelleEditionFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
		public SaisieLibelleEditionFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.SaisieLibelleEditionForm")
		{
		}
    }
}
