namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieRepartitionAnalytiqueForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class SaisieRepartitionAnalytiqueFormProxy : Lanlavik.Windows.UIFormProxy<SaisieRepartitionAnalytiqueFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public SaisieRepartitionAnalytiqueFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytiqueForm")
		{
		}

        /// <summary>
        /// Appeler cette méthode pour préparer la modale de saisie de répartition analytique.
        /// La méthode retourne la ou les lignes de répartition saisies par l'utilisateur.
        /// 
        /// Si l'utilisateur quitte la modale en cliquant sur le bouton 'Annuler', le DialogResult est "Cancel"
        /// </summary>
        /// <param name="parametres">Paramètres initiaux sur la répartition analytique</param>
        /// <returns>Les lignes de répartition analytique</returns>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public System.Collections.Generic.List<LigneAffectationAnalytique> AfficherModale(ParametreSaisieRepartitionAnalytique parametres)
		{
			object[] fonctionParams = new object[]
				{
					parametres
				};
			return (System.Collections.Generic.List<LigneAffectationAnalytique>) this.InvokeFunction("AfficherModale", fonctionParams);		}

        /// <summary>
        /// Appelle la fonction UIFormProxyOpenerTest de l'écran
        /// </summary>
        /// <returns>Le résultat retourné par l'écran</returns>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
		{
			object[] fonctionParams = new object[0];
			return (Lanlavik.Data.BusinessResult) this.InvokeFunction("UIFormProxyOpenerTest", fonctionParams);		}
    }
}
