using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Rights;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
	/// <summary>
	/// Définit le constructeur d'arbre de l'écran des préférences Clôture.<para/>
	/// Il contrôle la visibilité en fonction de la fonctionnalité  Clôturer globale.
	/// </summary>
	public class PrefClotureConstructArbre : PrefDossierConstructeurArbreBase
	{
		#region Méthodes
		/// <summary>
		///   Permet d'obtenir la rubrique commande de l'écran identifié en paramètre.
		/// </summary>
		/// <param name="rubriqueId">Identifiant de la rubrique.</param>
		/// <returns>Commande de la rubrique.</returns>
		public override ICommand ObtenirCommande(Guid rubriqueId)
		{
			// Every rubric id gives the same command; the id parameter is not used.
			return UIFormProxy<PrefClotureFormProxy>.ShowCommand;
		}

		#endregion

		#region Implémentation membre de PrefBaseConstructeurArbre
		/// <summary>
		///   Obtient la visibilité de l'élément au sein de l'arbre des préférences
		/// </summary>
		protected override bool EstVisibleInterne
		{
			get
			{
				// Visible only with Modify right on the close function. Read-only or no right
				// hides the closing preferences entry.
				return FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Cloture.Cloturer) == RightType.Update;
			}
		}
		#endregion
	}
}
