namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences {
	using System;
	using System.Windows.Input;

	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
	using Lanlavik.Windows;

	/// <summary>
	/// Le constructeur d'arbre pour la rubrique des préférences TVA
	/// </summary>
	internal class TVAPrefConstructArbre : PrefDossierConstructeurArbreBase {
		/// <summary>
		/// Renvoie la commande "ShowCommand" de la FormProxy
		/// </summary>
		public override ICommand ObtenirCommande(Guid rubriqueId) {
			return UIFormProxy<TVAPrefFormProxy>.ShowCommand;
		}


		/// <summary>
		///  modification de la valeur de EstVisible par défaut (= IsEnabled.)
		/// </summary>
		protected override bool EstVisibleInterne {
			get {
				// The TVA entry is shown only when the right on the TVA feature is exactly Read;
				// any other right type hides it.
				return FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.TVA.TVAEtiquette) == Lanlavik.Rights.RightType.ReadOnly;
			}
		}
	}
}
