namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using System.CodeDom.Compiler;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using System.Collections.Generic;

    /// <summary>
    /// Classe qui permet d'utiliser les services de DictionnairesACalculerForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
	public class DictionnairesACalculerFormProxy : Lanlavik.Windows.UIFormProxy<DictionnairesACalculerFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public DictionnairesACalculerFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.DictionnairesACalculerForm")
		{
		}

        /// <summary>
        /// Ouvrir en mode modal l'écran de sélection des dictionnaires intervenant dans le calcul du programme de travail
        /// </summary>
        /// <param name="listeCodeDictionnairesExistants">Les dictionnaires calculés à l'étape précédente</param>
        /// <param name="listeCodeDictionnaires">Les dictionnaires à calculer sélectionnés par l'utilisateur</param>
        /// <param name="droitModification">Droit de modification du programme réalisé par l'appelant</param>
        /// <param name="tousTypesDico">Paramètre mettant à vrai que tous les types de dico doivent être retournés</param>
        /// <returns>Le résultat de la modale</returns>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public Lanlavik.Windows.DialogResult OuvrirDictionnairesACalculer(List<string> listeCodeDictionnairesExistants, out List<string> listeCodeDictionnaires, RightType droitModification, bool tousTypesDico)
		{
			listeCodeDictionnaires = null;
			object[] fonctionParams = new object[]
				{
					listeCodeDictionnairesExistants,
					listeCodeDictionnaires,
					droitModification,
					tousTypesDico
				};
			Lanlavik.Windows.DialogResult ret = (Lanlavik.Windows.DialogResult) this.InvokeFunction("OuvrirDictionnairesACalculer", fonctionParams);
			listeCodeDictionnaires = (List<string>) fonctionParams[1];
			return (ret);
		}
	}
}
