namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using Lanlavik.Windows;
    using System;

    /// <summary>
    /// Classe qui permet d'utiliser les services de CopieVersionProgTravailForm
    /// </summary>
    public class CopieVersionProgTravailFormProxy : Lanlavik.Windows.UIFormProxy<CopieVersionProgTravailFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public CopieVersionProgTravailFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CopieVersionProgTravailForm")
		{
		}

        /// <summary>
        /// Appeler cette méthode depuis l'UIForm parent pour ouvrir la fenêtre en mode modale.
        /// La méthode retourne un DialogResult valorisé à la fermeture de la fenêtre
        ///  * OK si l'utilisateur a cliqué sur le bouton Valider
        ///  * Cancel si l'utilisateur a cliqué sur le bouton Annuler, ou fermé la fenêtre.
        /// 
        /// Les paramètres du contexte courant sont envoyés par l'objet spécifique ContexteCopieProgTravailUI
        /// Les valeurs à la fermeture de la fenêtre sont renseignées dans l'objet retourné CopieProgTravailUI.
        /// </summary>
        /// <param name="contexte">Structure qui regroupe les informations du contexte courant</param>
        /// <param name="versionId">L'identifiant de la version de fiche de travail créee par la copie</param>
        /// <returns>Le résultat de la fenêtre modale</returns>
        public Lanlavik.Windows.DialogResult OuvrirCopieVersion(ContexteCopieVersionProgTravailUI contexte, out Guid versionId)
		{
			// Guid is a value type, so slot 1 starts as Guid.Empty, boxed into the array.
			versionId = default(Guid);
			// Slot 1 is the out channel; the screen must replace the boxed Guid in the array,
			// since writing to a local copy would not reach the caller.
			object[] fonctionParams = new object[]
				{
					contexte,
					versionId
				};
			// The dialog result is read first, then the out value, both from the same array passed
			// by reference.
			Lanlavik.Windows.DialogResult ret = (Lanlavik.Windows.DialogResult) this.InvokeFunction("OuvrirCopieVersion", fonctionParams);
			// Unboxing to Guid throws if the screen stored null or a non-Guid in slot 1; if
			// untouched, versionId stays Guid.Empty, for example on Cancel.
			versionId = (Guid) fonctionParams[1];
			return (ret);
		}
	}
}
