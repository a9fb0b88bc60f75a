namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences {
	using System;
	using System.Windows.Forms;

	using Lanlavik.Compta.ComptaGenerale.Common.Lookups;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
	using Lanlavik.Data;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Lookups;
	using Lanlavik.Windows.Lookups.LookupKinds;

	using LookupKindBase = Lanlavik.Windows.Lookups.LookupKindBase;

	/// <summary>
	/// Classe de module de paramétrage des préférences EDI
	/// </summary>
	public class PrefEdiModule : PreferenceDossierModuleBase<CO_PrefEdi, PrefEdiDataProvider, PrefEdiAttribute, TypePrefEdi> {
		#region Accesseurs

		/// <summary>
		/// Accédeur du DataProvider associé à l'objet règlementaire
		/// </summary>
		/// <exception cref="ArgumentNullException">Lance une exception ArgumentNullException si l'objet BindingDescription n'est pas initialisé</exception>
		/// <exception cref="InvalidOperationException">Lance une exception InvalidOperationException si l'objet Description n'est pas initialisé</exception>
		/// <exception cref="InvalidOperationException">Lance une exception si le ModuleProvider n'est pas initialisé</exception>
		/// <returns>Retourne le DataProvider dont le type est défini dans le module</returns>
		public override PreferenceDataProviderBase<PrefEdiDataProvider, CO_PrefEdi, PrefEdiAttribute, TypePrefEdi, System.Guid> DataProvider {
			get {
				// The provider instance is resolved through the module from the generic provider's
				// Description, so its exceptions surface when this property is read.
				return this.InstanceFor<PrefEdiDataProvider>(PreferenceDataProviderBase<PrefEdiDataProvider, CO_PrefEdi, PrefEdiAttribute, TypePrefEdi, Guid>.Description);
			}
		}
		#endregion

		/// <summary>
		/// Méthode qui permet de déclarer les LookupKind personnalisées.
		/// </summary>
		/// <param name="typeDonnee">Le type de donnée de la préférence</param>
		/// <param name="preferenceEnum">La préférence concernée</param>
		/// <param name="cellule">la cellule</param>
		/// <returns>Le lookupKind à appliquer</returns>
		public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypePrefEdi preferenceEnum, DynamicCell cellule) {
			switch (typeDonnee) {
				case TypeDonneePreference.Binaire:
					// Yes/no preferences use a combo lookup, which matches the Enumeration data
					// type given to them below.
					return LookupKindsManager.GetKind("EnumBooleenLookupCombo");
				case TypeDonneePreference.QualiteImpressionParDefaut:
					return LookupKindsManager.GetKind("CO.PreferenceGenerales.QualiteImpressionLookupKind");
				case TypeDonneePreference.ChaineEtJoker:
					// A handler is added for this cell each time the kind is requested, so
					// repeated calls for the same cell attach it more than once.
					ExternalLookupModule<JokerPreferenceExternalLookupModule, PreferenceJoker, string, JokerPreferenceParametre>.LookupEvents[cellule].Initialize += new EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Common.Lookups.JokerPreferenceParametre>>(this.PrefEdiModule_Initialize);
					return LookupKindsManager.GetKind("JokerPreferenceExternalLookupKind");
				default:
					return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
			}
		}

		void PrefEdiModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Common.Lookups.JokerPreferenceParametre> e) {
			// Hands the lookup the current rubric so that it offers only the placeholders
			// belonging to that rubric.
			e.Params.IdRubrique = this.RubriqueCourante;
		}

		/// <summary>
		/// Méthode qui permet de déclarer les types de données personnalisés.
		/// </summary>
		/// <param name="typeDonnee">Le type de donnée de la préférence</param>
		/// <returns>Le type de donnée à appliquer</returns>
		public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee) {
			switch (typeDonnee) {
				case TypeDonneePreference.Binaire:
					return DynamicDataType.TypedEnum;
				// A folder path is stored as plain text; the choice itself goes through the
				// command below, not a lookup.
				case TypeDonneePreference.Repertoire:
					return DynamicDataType.String;
				default:
					return base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
			}
		}

		/// <summary>
		/// Renvoie un TypeCellulePref Custom si un type est reconnu
		/// </summary>
		/// <param name="EnumIdentifiant">Enum du type spécifique pas de controle</param>
		/// <returns>Un type de cellule de paramétrage de preferences</returns>
		public override TypeCellulePref DonnerTypeCelluleCustom(TypePrefEdi EnumIdentifiant) {
			switch (EnumIdentifiant) {
				// The directory preferences fall back to the default cell type instead of the base
				// class choice.
				case TypePrefEdi.RepDestEDITDFC:
				case TypePrefEdi.RepDestEDITVA:
				case TypePrefEdi.RepDestEDIDRP:
				case TypePrefEdi.RepDestEDISimplifie:
				case TypePrefEdi.RepDestEDIPaiement:
					return TypeCellulePref.CelluleParDefaut;
				default:
					return base.DonnerTypeCelluleCustom(EnumIdentifiant);
			}
		}

		/// <summary>
		/// Méthode permettant de savoir si une commande doit être executée pour une préférence ou non.
		/// </summary>
		/// <param name="preferenceComptaView">la vue préférence selectionnée</param>
		/// <returns>Vrai si une commande peut être executée</returns>
		public override bool ObtenirCanExecuteCommandeDePreference(PreferenceComptaView<TypePrefEdi> preferenceComptaView) {
			// Folder preferences can always run their command, whatever the base class would
			// decide.
			if (preferenceComptaView.TypeDonnee == TypeDonneePreference.Repertoire) {
				return true;
			}

			return base.ObtenirCanExecuteCommandeDePreference(preferenceComptaView);
		}

		/// <summary>
		/// Méthode permettant de récupérer une commande à executer pour la préférence.
		/// </summary>
		/// <param name="preferenceComptaView">la vue préférence selectionnée</param>
		/// <returns>La commande à executer</returns>
		protected override Action<PreferenceComptaView<TypePrefEdi>> ObtenirExecutedCommandeDePreference(PreferenceComptaView<TypePrefEdi> preferenceComptaView) {
			if (preferenceComptaView.TypeDonnee == TypeDonneePreference.Repertoire) {
				return this.ObtenirExecutedCommandePourCheminRepertoire;
			}

			return base.ObtenirExecutedCommandeDePreference(preferenceComptaView);
		}

		private void ObtenirExecutedCommandePourCheminRepertoire(PreferenceComptaView<TypePrefEdi> preferenceComptaView) {
			FolderBrowserDialog fbg = new FolderBrowserDialog();
			// Starts the dialog on the value currently shown; a non-string value gives a null
			// path.
			fbg.SelectedPath = preferenceComptaView.ValeurEsclave.Valeur as string;
			fbg.ShowNewFolderButton = true;

			if (fbg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				// The value written is the one at the editable level, which may differ from the
				// displayed ValeurEsclave.
				var valView = this.ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preferenceComptaView);

				valView.BeginEdit();
				// The chosen path replaces any previous value. Nothing is written when
				// the dialog is cancelled.
				valView.Valeur = fbg.SelectedPath;
			}
		}

		/// <summary>
		/// Hook de chargement de la rubrique
		/// </summary>
		/// <param name="sender">emetteur de la demande</param>
		/// <param name="e">les arguments de l'evenement</param>
		public override void RubriqueChanged(object sender, ParamChangeEventArgs e) {
			base.RubriqueChanged(sender, e);
		}
	}
}
