namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    using System.CodeDom.Compiler;
    using Lanlavik.Data;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de RestaurationParametrageForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class RestaurationParametrageFormProxy : Lanlavik.Windows.UIFormProxy<RestaurationParametrageFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public RestaurationParametrageFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm")
		{
		}

        /// <summary>
        /// Restauration manuelle du paramétrage.
        /// L'utilisateur est invité à choisir un fichier de restauration
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public void RestaurationManuelleParametrage()
		{
			object[] fonctionParams = new object[0];
			this.InvokeFunction("RestaurationManuelleParametrage", fonctionParams);		}

        /// <summary>
        /// Restauration automatique du paramétrage.
        /// Le fichier de restauration est précisé en paramètre.
        /// L'écran tente la restauration directement
        /// </summary>
        /// <param name="chemin">Le chemin du fichier à utiliser pour la restauration.</param>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public Lanlavik.Data.BusinessResult RestaurationAutomatiqueParametrage(string chemin)
		{
			object[] fonctionParams = new object[]
				{
					chemin
				};
			return (Lanlavik.Data.BusinessResult) this.InvokeFunction("RestaurationAutomatiqueParametrage", fonctionParams);		}
    }
}
