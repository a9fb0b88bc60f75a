namespace Lanlavik.Compta.ComptaGenerale.Aides.DemandeEvolution
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisiePreferenceStructureAgricoleForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.0.0")]
	public class SaisiePreferenceStructureAgricoleFormProxy : Lanlavik.Windows.UIFormProxy<SaisiePreferenceStructureAgricoleFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.0.0")]
		public SaisiePreferenceStructureAgricoleFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Aides.DemandeEvolution.SaisiePreferenceStructureAgricoleForm")
		{
		}
    }
}
