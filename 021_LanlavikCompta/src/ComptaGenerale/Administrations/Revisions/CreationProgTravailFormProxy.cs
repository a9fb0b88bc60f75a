namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;
    using System;

    /// <summary>
    /// Classe qui permet d'utiliser les services de CreationProgTravailForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
	public class CreationProgTravailFormProxy : Lanlavik.Windows.UIFormProxy<CreationProgTravailFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public CreationProgTravailFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravailForm")
		{
		}

        /// <summary>
        /// Ouvrir la fenêtre en mode modale
        /// 
        /// Le résultat de la fenêtre modale est :
        ///  * OK si l'utilisateur a cliqué sur le bouton Valider
        ///  * Cancel si l'utilisateur a cliqué sur le bouton Annuler, ou fermé la fenêtre.
        /// </summary>
        /// <param name="programmeId">Identificateur du programme de travail nouvellement créé</param>
        /// <returns>Le résultat de la fenêtre modale</returns>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
		public Lanlavik.Windows.DialogResult OuvrirCreationProgTravail(out Guid programmeId)
		{
			programmeId = default(Guid);
			object[] fonctionParams = new object[]
				{
					programmeId
				};
			Lanlavik.Windows.DialogResult ret = (Lanlavik.Windows.DialogResult) this.InvokeFunction("OuvrirCreationProgTravail", fonctionParams);
			programmeId = (Guid) fonctionParams[0];
			return (ret);
		}
	}
}
