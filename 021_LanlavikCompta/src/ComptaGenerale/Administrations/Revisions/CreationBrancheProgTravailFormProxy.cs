namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de CreationBrancheProgTravailForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
	public class CreationBrancheProgTravailFormProxy : Lanlavik.Windows.UIFormProxy<CreationBrancheProgTravailFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public CreationBrancheProgTravailFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationBrancheProgTravailForm")
		{
		}

        /// <summary>
        /// Ouvrir la fenêtre de création d'une ligne de branche du programme de travail en mode modal
        /// </summary>
        /// <param name="typeBrancheCreee">Le type de la branche créee</param>
        /// <param name="creationInfos">Les informations relatives à la création saisies par l'utilisateur</param>
        /// <returns>Le résultat de la modale (cliqué sur valider ou fermé via la croix ou annuler) </returns>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
		public Lanlavik.Windows.DialogResult OuvrirCreationBranche(ProgTrvBrancheType typeBrancheCreee, CreationBrancheProgTravailUI creationInfos)
		{
			object[] fonctionParams = new object[]
				{
					typeBrancheCreee,
					creationInfos
				};
			return (Lanlavik.Windows.DialogResult) this.InvokeFunction("OuvrirCreationBranche", fonctionParams);		}
    }
}
