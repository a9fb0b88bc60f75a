/*
 * Shows one editing panel of the company sheet at a time, according to the tree node the user
 * selects, and filters the associates and subsidiaries lists. A node change first goes through
 * NoeudCourantProperty_Changing, which can ask to save or discard pending edits or block the
 * change. It then goes through NoeudCourantProperty_Changed, which calls ChangerVisibiliteControl
 * to collapse every panel and show the matching one. That method also stores the node in
 * _noeudCourantSav, so the initialization handler can show the same panel again after the edited
 * instance is replaced. The two "present only" flags refresh their list views, and the
 * participations list is filtered through ListeFilialeEtParticipationProperty_PreviewFilter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// -----------------------------------------------------------------------------
    /// <summary class="module" localizable="true">
    /// Vue sur la saisie d'une fiche entreprise
    /// </summary>
    /// -----------------------------------------------------------------------------
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
	    #region Methodes privees
		/// <summary>
		/// Saves the comment of each subsidiary or participation that has one, merging every helper
		/// result into a single BusinessResult. Once a merged result makes IsSuccess false, the
		/// remaining entries are skipped. For example, with three entries where the second save
		/// fails, the third is not saved. An empty list, or one with no comments, returns the
		/// result exactly as constructed.
		/// </summary>
		private BusinessResult EnregistrerCommentaireParticipations()
		{
			BusinessResult result = new BusinessResult();

			foreach (var filiale in CurrentItem.ListeFilialeEtParticipation)
			{
				// The loop still visits every entry, but the IsSuccess test stops any further save
				// after the first failure has been merged.
				if (filiale.Commentaire != null && result.IsSuccess)
				{
					result.Merge(CommentairesHelper.EnregistrerCommentaireInterlocuteur(filiale.Id, TypeInterlocuteurUI.Filiale, filiale.Commentaire.Commentaire));
				}
			}
			return result;
		}

        /// <summary>
        /// Static handler, so it works on the module passed as e.EntityView rather than on this.
        /// </summary>
        private static void SaisieFicheEntrepriseModuleInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule> e)
        {
			// A SetValues-triggered initialization leaves the displayed panel and the filters as they
			// are; every other trigger restores the saved node and resets both "present only"
			// filters to show everything.
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
				return;
			// Le noeud courant etait deja sauvegarde dans le variable épheméral avant le changement d'instance
			e.EntityView.ChangerVisibiliteControl(e.EntityView._noeudCourantSav);
            // Refreshes the label of the associates node, which ChangerLibelleNoeudAssocieIndividu
            // adjusts for the new instance.
            e.EntityView.ChangerLibelleNoeudAssocieIndividu();
			// Both filters go back to showing every row, so a filter left on for the previous
			// company does not hide rows of the next one.
			e.EntityView.VoirUniquementAssociesPresents = false;
			e.EntityView.VoirUniquementParticipationsPresentes = false;
        }

        /// <summary>
        /// Runs when the company's denomination type changes. It updates the associates node label
        /// and recomputes whether the tax-consolidation activation control is shown. That
        /// visibility depends on both the company type and the revenue category, as evaluated by
        /// FicheEntrepriseRules.
        /// </summary>
        private void TypeEntrepriseProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination> e)
        {
			ChangerLibelleNoeudAssocieIndividu();

			CurrentItem.Fiscalite.ActivationIntegrationFiscaleVisibility = FicheEntrepriseRules.EstVisiblePourActivationIntegrationFiscale(CurrentEntity.Identification.TypeEntreprise, 
				CurrentEntity.Fiscalite.CategorieRevenu) ? Visibility.Visible : Visibility.Collapsed;
        }

		#endregion

		#region NoeudCourant
		/// -------------------------------------------------------------------------
		/// <summary>
		/// Le noeud de l'arbre actuellement sélectionné
		/// </summary>
		/// -------------------------------------------------------------------------
		public NoeudArbreFicheEntreprise NoeudCourant { get { return GetValue(NoeudCourantProperty); } set { SetValue(NoeudCourantProperty, value); } }

		/// <summary>
		/// Runs once the node change has been accepted, so the panel is switched only after the
		/// Changing handler has dealt with any pending edits.
		/// </summary>
		private static void NoeudCourantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, NoeudArbreFicheEntreprise> e)
		{
            // The node's type is nullable; a null type makes ChangerVisibiliteControl collapse
            // every panel.
            e.EntityView.ChangerVisibiliteControl(e.CurrentValue.TypeNoeudArbre);
		}

		/// <summary>
		/// Acts only while the sheet holds unsaved edits; otherwise the node changes at once. The
		/// user is asked whether to apply them. Yes saves and moves on only if the save succeeds,
		/// No discards the edits and moves on, and Cancel keeps the current node with its edits.
		/// </summary>
		private static void NoeudCourantProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, NoeudArbreFicheEntreprise> e)
		{
			//On demande a l'utilisateur s'il veut sauvegarder avant de changer de noeud
			if (e.EntityView.EditState == EditState.Modified)
			{
				switch (DialogBox.ShowApplyUpdates())
				{
					case MessageBoxResult.Yes:
						// SaveExecutedDefault reports success as true, so a failed save cancels
						// the node change and leaves the user on the panel with the edits.
						e.CancelValue = !e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
						break;
					case MessageBoxResult.No:
						// Discarding the edits here lets the change proceed without leaving the
						// sheet in the Modified state.
						e.EntityView.CancelEdit();
						break;
					case MessageBoxResult.Cancel:
						e.CancelValue = true;
						break;
				}
			}
		}

        /// <summary>
        /// Collapses every panel, then makes the one matching the node visible, so at most one
        /// panel is shown at a time. For example, passing Tva leaves only TvaControlVisibilite set
        /// to Visible. A null value, or a type with no case below, leaves everything collapsed.
        /// </summary>
        private void ChangerVisibiliteControl(TypeNoeudArbreFicheEntreprise? noeudArbreFicheEntreprise)
        {
            // The stored value is reapplied by the Initialized handler after an instance change. A
            // null node is stored as the enum's default value, so reapplying it shows that value's
            // panel, if it has one, rather than nothing.
            _noeudCourantSav = noeudArbreFicheEntreprise.GetValueOrDefault();
            // Collapsing everything first is what guarantees the previous panel disappears; the
            // switch below only turns one panel on.
            IdentificationControlVisibilite = Visibility.Collapsed;
            ImmatriculationControlVisibilite = Visibility.Collapsed;
            ComptabiliteControlVisibilite = Visibility.Collapsed;
            FiscaliteControlVisibilite = Visibility.Collapsed;
            TvaControlVisibilite = Visibility.Collapsed;
            CoordonneesBancairesControlVisibilite = Visibility.Collapsed;
            AssociesControlVisibilite = Visibility.Collapsed;
            PartenairesControlVisibilite = Visibility.Collapsed;
            ImagesControlVisibilite = Visibility.Collapsed;
            EtablissementControlVisibilite = Visibility.Collapsed;
            FilialesEtParticipationsControlVisibilite = Visibility.Collapsed;
            JuridiqueControlVisibilite = Visibility.Collapsed;
            FactureElectroniqueVisibilite = Visibility.Collapsed;

            // The switch has no default case, so a value not listed below leaves every panel
            // collapsed.
            if (noeudArbreFicheEntreprise.HasValue)
                switch (noeudArbreFicheEntreprise.Value)
                {
                    case TypeNoeudArbreFicheEntreprise.Identification:
                        IdentificationControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.Immatriculation:
                        ImmatriculationControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.Comptabilite:
                        ComptabiliteControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.Fiscalite:
                        FiscaliteControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.Tva:
                        TvaControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.RibIban:
                        CoordonneesBancairesControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.Associe:
                        AssociesControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.Partenaires:
                        PartenairesControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.Images:
                        ImagesControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.Etablissement:
                        EtablissementControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.FilialesEtParticipations:
                        FilialesEtParticipationsControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.Juridique:
                        JuridiqueControlVisibilite = Visibility.Visible;
                        break;
                    case TypeNoeudArbreFicheEntreprise.FactureElectronique:
                        FactureElectroniqueVisibilite = Visibility.Visible;
                        break;

                }
        }

		#endregion

		#region IdentificationControlVisibilite
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Determine la visibilite le controle permettant de saisir l'identification de l'entreprise
		/// </summary>
		/// -----------------------------------------------------------------------------
		public Visibility IdentificationControlVisibilite { get { return GetValue(IdentificationControlVisibiliteProperty); } set { SetValue(IdentificationControlVisibiliteProperty, value); } }

		#endregion

		#region ImmatriculationControlVisibilite
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Determine la visibilite le controle permettant de saisir l'immatriculation de l'entreprise
		/// </summary>
		/// -----------------------------------------------------------------------------
		public Visibility ImmatriculationControlVisibilite { get { return GetValue(ImmatriculationControlVisibiliteProperty); } set { SetValue(ImmatriculationControlVisibiliteProperty, value); } }

		#endregion

		#region ComptabiliteControlVisibilite
		/// -----------------------------------------------------------------------------
		/// <summary>
        /// Determine la visibilite le controle permettant de saisir la comptabilité de l'entreprise
		/// </summary>
		/// -----------------------------------------------------------------------------
		public Visibility ComptabiliteControlVisibilite { get { return GetValue(ComptabiliteControlVisibiliteProperty); } set { SetValue(ComptabiliteControlVisibiliteProperty, value); } }

		#endregion

		#region FiscaliteControlVisibilite
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Determine la visibilite le controle permettant de saisir la fiscalite de l'entreprise
		/// </summary>
		/// -----------------------------------------------------------------------------
		public Visibility FiscaliteControlVisibilite { get { return GetValue(FiscaliteControlVisibiliteProperty); } set { SetValue(FiscaliteControlVisibiliteProperty, value); } }

		#endregion

        #region EtablissementControlVisibilite
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Determine la visibilite le controle permettant de saisir les Etablissements de l'entreprise
        /// </summary>
        /// -----------------------------------------------------------------------------
        public Visibility EtablissementControlVisibilite { get { return GetValue(EtablissementControlVisibiliteProperty); } set { SetValue(EtablissementControlVisibiliteProperty, value); } }

        #endregion

		#region JuridiqueControlVisibilite
		/// <summary>
		/// Made Visible by ChangerVisibiliteControl only when the Juridique node is selected.
		/// </summary>
		public Visibility JuridiqueControlVisibilite { get { return GetValue(JuridiqueControlVisibiliteProperty); } set { SetValue(JuridiqueControlVisibiliteProperty, value); } }

		#endregion

        #region FilialesEtParticipationsControlVisibilite
        /// <summary>
        /// Made Visible by ChangerVisibiliteControl only when the FilialesEtParticipations node is
        /// selected.
        /// </summary>
        public Visibility FilialesEtParticipationsControlVisibilite { get { return GetValue(FilialesEtParticipationsControlVisibiliteProperty); } set { SetValue(FilialesEtParticipationsControlVisibiliteProperty, value); } }

		#endregion

		#region TvaControlVisibilite
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Determine la visibilite le controle permettant de saisir la tva de l'entreprise
		/// </summary>
		/// -----------------------------------------------------------------------------
		public Visibility TvaControlVisibilite { get { return GetValue(TvaControlVisibiliteProperty); } set { SetValue(TvaControlVisibiliteProperty, value); } }

		#endregion

		#region CoordonneesBancairesControlVisibilite
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Determine la visibilite le controle permettant de saisir les coordonnees bancaires de l'entreprise
		/// </summary>
		/// -----------------------------------------------------------------------------
		public Visibility CoordonneesBancairesControlVisibilite { get { return GetValue(CoordonneesBancairesControlVisibiliteProperty); } set { SetValue(CoordonneesBancairesControlVisibiliteProperty, value); } }

		#endregion

		#region IntegrationFiscalControlVisibilite
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Visibilité du controle Entreprise Liée.
		/// </summary>
		/// -----------------------------------------------------------------------------
		[DependOn("CurrentItem.Fiscalite.EstIntegrationFiscaleActive")]
		public Visibility IntegrationFiscalControlVisibilite
		{
			// Computed from the current fiscal data rather than from the stored property value.
			// The DependOn attribute ties its refresh to EstIntegrationFiscaleActive.
			get
			{
				var currentItemFiscalite = CurrentItem.Fiscalite;
				// Missing fiscal data, or an integration flag that is null or false, both hide the
				// control; only an explicit true shows it.
				if (currentItemFiscalite == null || currentItemFiscalite.EstIntegrationFiscaleActive.GetValueOrDefault() == false)
					return Visibility.Collapsed;
				return Visibility.Visible;
			}
			// The setter writes the stored property, but the getter above never reads it back, so
			// the displayed value always comes from the fiscal data.
			set { SetValue(IntegrationFiscalControlVisibiliteProperty, value); }
		}

		#endregion

        #region AssociesControlVisibilite
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Determine la visibilite le controle permettant de saisir les Associés de l'entreprise
        /// </summary>
        /// -----------------------------------------------------------------------------
        public Visibility AssociesControlVisibilite { get { return GetValue(AssociesControlVisibiliteProperty); } set { SetValue(AssociesControlVisibiliteProperty, value); } }

        #endregion

		#region ImagesControlVisibilite
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Determine la visibilite le controle permettant de saisir les Images de l'entreprise
		/// </summary>
		/// -----------------------------------------------------------------------------
		public Visibility ImagesControlVisibilite { get { return GetValue(ImagesControlVisibiliteProperty); } set { SetValue(ImagesControlVisibiliteProperty, value); } }

		#endregion

        #region PartenairesControlVisibilite
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Determine la visibilite le controle permettant de saisir les Partenaires de l'entreprise
        /// </summary>
        /// -----------------------------------------------------------------------------
        public Visibility PartenairesControlVisibilite { get { return GetValue(PartenairesControlVisibiliteProperty); } set { SetValue(PartenairesControlVisibiliteProperty, value); } }

        #endregion

        #region FactureElectroniqueVisibilite
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Determine la visibilite le controle permettant de saisir les données pour la facture eletronique de l'entreprise
        /// </summary>
        /// -----------------------------------------------------------------------------
        public Visibility FactureElectroniqueVisibilite { get { return GetValue(FactureElectroniqueVisibiliteProperty); } set { SetValue(FactureElectroniqueVisibiliteProperty, value); } }

        #endregion

        #region VoirUniquementParticipationsPresentes

		/// <summary>
		/// When true, the participations list keeps only entries that still belong to the company
		/// on the current working date, as decided by
		/// ListeFilialeEtParticipationProperty_PreviewFilter. It is reset to false whenever a new
		/// instance is initialized.
		/// </summary>
		public bool VoirUniquementParticipationsPresentes { get { return GetValue(VoirUniquementParticipationsPresentesProperty); } set { SetValue(VoirUniquementParticipationsPresentesProperty, value); } }

		/// <summary>
		/// Re-runs the list filter after the flag has changed, then selects the first remaining
		/// row, so the current item is one the user can still see.
		/// </summary>
		private void VoirUniquementParticipationsPresentesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, Boolean> e)
		{
			// No company or no participations list means there is nothing to refresh.
			if (CurrentItem?.ListeFilialeEtParticipation == null) return;
			
			CurrentItem.ListeFilialeEtParticipation.Refresh();
			if (CurrentItem.ListeFilialeEtParticipation != null && CurrentItem.ListeFilialeEtParticipation.Count > 0)
			{
				CurrentItem.ListeFilialeEtParticipation.MoveCurrentToFirst();
			}
		}

		/// <summary>
		/// Before the filter flag changes, commits the pending edit of the selected participation,
		/// but only if that row validates in the UI culture. An invalid row stays in edit mode, so
		/// the refresh that follows runs while it is still being edited.
		/// </summary>
		private void VoirUniquementParticipationsPresentesProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, Boolean> e)
		{
			if (e.EntityView.CurrentItem?.ListeFilialeEtParticipation?.CurrentItem != null
				&& e.EntityView.CurrentItem.ListeFilialeEtParticipation.CurrentItem.Validate(CultureInfo.CurrentUICulture))
			{
				e.EntityView.CurrentItem.ListeFilialeEtParticipation.CurrentItem.EndEdit();
			}
		}

		/// <summary>
		/// Decides, row by row, whether a participation stays in the filtered list. When the flag
		/// is off, every row is accepted. When it is on, a row is kept only if it has legal data
		/// and either no exit date or an exit date on or after the working date, compared by date
		/// only. For example, an exit dated today is kept, one dated yesterday is dropped, and a
		/// row without legal data is dropped.
		/// </summary>
		private void ListeFilialeEtParticipationProperty_PreviewFilter(object sender, PreviewFilterEventArgs<FilialeEtParticipationEntrepriseUIView> e)
		{
			// The row view is handed to the filter, so the flag is read from the module that owns
			// that view.
			var voirUniquementParticipationsPresentes = ((SaisieFicheEntrepriseModule)e.EntityView.Module).VoirUniquementParticipationsPresentes;
			
			e.Accept = !voirUniquementParticipationsPresentes ||
					   (e.EntityView.Juridique != null && (!e.EntityView.Juridique.DateSortie.HasValue || 
					   DateHelper.IsGreaterThanOrEqualTo(e.EntityView.Juridique.DateSortie, EntreeComptaUIContext.DefaultContext.DateJour, DateComparisonType.DateOnly)));
		}
		#endregion

		/// <summary>
		/// Keeps at most one signatory among the associates. When an associate's Signataire flag
		/// becomes true, every other associate in the list is put in edit mode and has its flag set
		/// to false. Associates are matched by Id against the associate that owns this complements
		/// view. For example, with associates A, B and C, ticking A clears the flag on B and C.
		/// </summary>
		private void SignataireProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieComplementsUI, AssocieComplementsUIView, bool?> e)
        {
			// A null or false value needs no action. So if clearing the other associates raises
			// this handler again, those calls do nothing.
			if (e.CurrentValue.HasValue)
			{
				if (e.CurrentValue.Value)
				{
					if (CurrentItem.ListeAssocie != null && CurrentItem.ListeAssocie.Count > 0)
                    {
                        foreach (AssocieUIView associe in CurrentItem.ListeAssocie)
                        {
                            if (!GuidHelper.IsEqual(((AssocieUIView)e.EntityView.ParentView).Id, associe.Id))
                            {
                                // Each other associate's complements are opened for editing before
                                // the change, so the cleared flag is recorded as a pending edit of
                                // that row.
                                associe.Complements.BeginEdit();
                                associe.Complements.Signataire = false;
                            }
                        }
                    }
				}
			}
        }

		#region VoirUniquementAssociesPresents

		/// <summary>
		/// Filter flag for the associates list. Changing it refreshes that list's view, and it is
		/// reset to false whenever a new instance is initialized.
		/// </summary>
		public bool VoirUniquementAssociesPresents { get { return GetValue(VoirUniquementAssociesPresentsProperty); } set { SetValue(VoirUniquementAssociesPresentsProperty, value); } }

        /// <summary>
        /// Like the participations handler, this re-runs the associates list filter and then
        /// selects its first remaining row, so the selection never rests on a hidden associate.
        /// </summary>
        private void VoirUniquementAssociesPresentsProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, Boolean> e)
        {
			if (CurrentItem?.ListeAssocie == null) return;

            CurrentItem.ListeAssocie.Refresh();
            if (CurrentItem.ListeAssocie != null && CurrentItem.ListeAssocie.Count > 0)
            {
                CurrentItem.ListeAssocie.MoveCurrentToFirst();
            }
        }
        #endregion
	}
}
