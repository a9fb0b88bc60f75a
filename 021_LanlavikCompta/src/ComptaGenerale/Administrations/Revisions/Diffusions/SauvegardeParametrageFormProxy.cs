namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SauvegardeParametrageForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class SauvegardeParametrageFormProxy : Lanlavik.Windows.UIFormProxy<SauvegardeParametrageFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public SauvegardeParametrageFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrageForm")
		{
		}
    }
}
