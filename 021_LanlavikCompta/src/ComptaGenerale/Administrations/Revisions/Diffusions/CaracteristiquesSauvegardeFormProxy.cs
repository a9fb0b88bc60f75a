namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de CaracteristiquesSauvegardeForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class CaracteristiquesSauvegardeFormProxy : Lanlavik.Windows.UIFormProxy<CaracteristiquesSauvegardeFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public CaracteristiquesSauvegardeFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeForm")
		{
		}

        /// <summary>
        /// Appeler cette méthode depuis l'UIForm parent pour ouvrir la fenêtre en mode modale.
        /// La méthode retourne un DialogResult valorisé à la fermeture de la fenêtre
        ///  * OK si l'utilisateur a cliqué sur le bouton Valider, actions réalisées par la fenêtre
        ///  * Cancel si l'utilisateur a cliqué sur le bouton Annuler, ou fermé la fenêtre.
        /// L'utilisateur est libre de traiter ou non les résultats.
        /// Les paramètres du contexte courant sont envoyés par l'objet spécifique CaracteristiquesSauvegardeUI
        /// </summary>
        /// <param name="caracteristiques">Structure qui regroupe les informations du contexte courant</param>
        /// <returns>Le résultat de la fenêtre modale</returns>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public Lanlavik.Windows.DialogResult OuvrirCaracteristiquesSauvegarde(CaracteristiquesSauvegardeUI caracteristiques)
		{
			object[] fonctionParams = new object[]
				{
					caracteristiques
				};
			return (Lanlavik.Windows.DialogResult) this.InvokeFunction("OuvrirCaracteristiquesSauvegarde", fonctionParams);		}
    }
}
