#region Using Directives

using System;
using System.Windows;
using Lanlavik.Windows;
using System.Linq;
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Exceptions;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using P = Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data.FormatState;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	public partial class ConsultationContratsModule : UICustomModule<RacineConsultationContratVisuel>, IDisposable, INotificationModule
	{
		#region Grille Cloture

        // FA 184584 : Ajout d'une colonne groupage compte
		private ExtendedDataGridFormatState GetFormatStateGrilleCloture(string name)
		{
			var colonnes = new List<ExtendedDataGridColumnFormatState>();

			// The account column is removed (Supprimee) when grouping is possible, that is when
			// there are 20 or fewer distinct CompteRegroupement values. Otherwise it stays visible
			// as a plain column. With no closing lines at all, grouping is off and the column
			// shows.
			if (CanGroupGridCloture())
				colonnes.Add("xClotureColonneCompte", EnumVisibiliteColonne.Supprimee, ComptaResources.DataGridWidthCompte);
			else
				colonnes.Add("xClotureColonneCompte", EnumVisibiliteColonne.Visible, ComptaResources.DataGridWidthCompte);

			// Visible columns are shown, Masquee ones are hidden but the user can restore them,
			// and Supprimee ones are removed from the layout. Widths are in the grid's units.
			colonnes.Add("xClotureColonneNumeroOrdreContrat", EnumVisibiliteColonne.Supprimee);
			colonnes.Add("xClotureColonneNumeroContrat", EnumVisibiliteColonne.Visible, ComptaResources.DataGridWidthNumeroContrat);
			colonnes.Add("xClotureColonneTitreOrganismeLoueur", EnumVisibiliteColonne.Supprimee, 100);
			colonnes.Add("xClotureColonneLibelleContrat", EnumVisibiliteColonne.Masquee, 200);
			colonnes.Add("xClotureColonneSimulation", EnumVisibiliteColonne.Supprimee, ComptaResources.DataGridWidthCheckBox);
			colonnes.Add("xClotureColonnePeriodicite", EnumVisibiliteColonne.Supprimee, 70);
			colonnes.Add("xClotureColonneTvaId", EnumVisibiliteColonne.Supprimee);
			colonnes.Add("xClotureColonneTvaNonRecuperable", EnumVisibiliteColonne.Supprimee);
			colonnes.Add("xClotureColonneNombrePeriodes", EnumVisibiliteColonne.Supprimee);
			colonnes.Add("xClotureColonneDateDebutDerniereEcheance", EnumVisibiliteColonne.Supprimee, ComptaResources.DataGridWidthDate);
			colonnes.Add("xClotureColonneDateDebutProchaineEcheance", EnumVisibiliteColonne.Supprimee, ComptaResources.DataGridWidthDate);
			colonnes.Add("xClotureColonneMontantChgeCADebut", EnumVisibiliteColonne.Visible, ComptaResources.DataGridWidthMontant);
			colonnes.Add("xClotureColonneMontantChgeAPDebut", EnumVisibiliteColonne.Visible, ComptaResources.DataGridWidthMontant);
			colonnes.Add("xClotureColonneRedevancesPeriode", EnumVisibiliteColonne.Visible, ComptaResources.DataGridWidthMontant);
			colonnes.Add("xClotureColonneCCA", EnumVisibiliteColonne.Visible, ComptaResources.DataGridWidthMontant);
			colonnes.Add("xClotureColonneCAP", EnumVisibiliteColonne.Visible, ComptaResources.DataGridWidthMontant);
			colonnes.Add("xClotureColonneTVAsurCAP", EnumVisibiliteColonne.Supprimee, ComptaResources.DataGridWidthMontant);
			colonnes.Add("xClotureColonneChargeNette", EnumVisibiliteColonne.Masquee, ComptaResources.DataGridWidthMontant);
			colonnes.Add("xClotureColonneChargeComptabilite", EnumVisibiliteColonne.Masquee, ComptaResources.DataGridWidthMontant);
			colonnes.Add("xClotureColonneEcart", EnumVisibiliteColonne.Masquee, ComptaResources.DataGridWidthMontant);
			colonnes.Add("xClotureColonneCommentaireImage", EnumVisibiliteColonne.Visible, 20);
			colonnes.Add("xClotureColonnePieceJointeImage", EnumVisibiliteColonne.Visible, 20);

			return new ExtendedDataGridFormatState
			{
				Name = name,
				ColumnFormatStates = colonnes
			};
		}
		#endregion

        /// <summary>
        /// Initialise l'état de l'onglet synthèse.
        /// </summary>
        /// <param name="frameworkElementSituation">Framework element de la grille des situations.</param>
        /// <param name="frameworkElementPrestationsAnnexe">Framework element de la grille des prestations annexes.</param>
		public void InitStateOngletSynthese(FrameworkElement frameworkElementSituation, FrameworkElement frameworkElementPrestationsAnnexe)
		{
			// The state flag makes the grid formats apply once. Sorting and grouping below are
			// reapplied on every call.
			if (!States.IsActive(StateFormStateGereOngletSynthese))
			{
				States.Include(StateFormStateGereOngletSynthese);

				InitStateGrilleSituation(frameworkElementSituation);
                InitStateGrillePrestationAnnexeAssurance(frameworkElementPrestationsAnnexe);
            }

			InitialisationTriOngletSynthese();
			InitialisationRegroupementOngletSynthese();
		}

		/// <summary>
		/// Initialise la grille des situations.
		/// </summary>
		/// <param name="frameworkElement"></param>
		private void InitStateGrilleSituation(FrameworkElement frameworkElement)
		{
			// MainFormatState is shared by every grid. It is cleared and refilled before each
			// SetFormatStateContext, so each element receives only its own grid's format.
			MainFormatState.FormatStates.Clear();
			MainFormatState.FormatStates.Add(GetFormatStateGrilleSituation(frameworkElement.Name));

			// On applique le nouveau format.
			UIFormatStateManager.SetFormatStateContext(frameworkElement, MainFormatState);
		}

		/// <summary>
		/// Initialise la grille des prestations en annexes.
		/// </summary>
		/// <param name="frameworkElement"></param>
		private void InitStateGrillePrestationAnnexeAssurance(FrameworkElement frameworkElement)
		{
			MainFormatState.FormatStates.Clear();
			MainFormatState.FormatStates.Add(GetFormatStateGrillePrestationAnnexe(frameworkElement.Name));

			// On applique le nouveau format.
			UIFormatStateManager.SetFormatStateContext(frameworkElement, MainFormatState);
        }

		/// <summary>
		/// Initialise l'état de la grille de l'onglet liste.
		/// </summary>
		/// <param name="frameworkElement">Framework element pour récupérer l'état.</param>
		public void InitStateGrilleListe(FrameworkElement frameworkElement)
		{
			if (!States.IsActive(StateFormStateGereOngletListe))
			{
                States.Include(StateFormStateGereOngletListe);

				MainFormatState.FormatStates.Clear();
				MainFormatState.FormatStates.Add(GetFormatStateGrilleListe(frameworkElement.Name));

				// On applique le nouveau format.
				UIFormatStateManager.SetFormatStateContext(frameworkElement, MainFormatState);
			}

			InitialisationTriOngletListe();
			InitialisationRegroupementOngletListe();
		}

		#region Panel Cloture

        /// <summary>
        /// Si le nombre de numéros de compte est inférieur ou égal à 20 ==> TRUE
        /// </summary>
        /// <returns></returns>
        private bool CanGroupGridCloture()
        {
            // An empty or null LignesCloture gives false. Otherwise the distinct count of
            // CompteRegroupement decides: 20 distinct accounts gives true, 21 gives false. Null
            // CompteRegroupement values count as one distinct value.
            if (LignesCloture.IsNotNullOrEmpty())
                if (LignesCloture.Select(o => o.CompteRegroupement).Distinct().Count() <= 20)
                    return true;
            return false;
        }

        /// <summary>
        /// Initialise l'état de l'onglet Clotûre.
        /// </summary>
        /// <param name="frameworkElement">Framework element pour récupérer l'état.</param>
        public void InitStateGrilleCloture(FrameworkElement frameworkElement)
		{
			// The format, grouping and sorting of the closing grid are applied only on the first
			// call for this module. Later calls keep the column layout, even if the number of
			// accounts has since crossed the 20 threshold.
			if (!States.IsActive(StateFormStateGereOngletCloture))
			{
				States.Include(StateFormStateGereOngletCloture);

				MainFormatState.FormatStates.Clear();
				MainFormatState.FormatStates.Add(GetFormatStateGrilleCloture(frameworkElement.Name));

				// On applique le nouveau format.
				UIFormatStateManager.SetFormatStateContext(frameworkElement, MainFormatState);

				// Grouping is initialised before sorting here, while the other tabs sort first.
				// Both run only on first initialisation, unlike the summary and list tabs, which
				// redo sorting and grouping on every call.
				InitialisationRegroupementOngletCloture();
				InitialisationTriOngletCloture();
			}
		}
		#endregion



		#region Properties Permettant d'Interfacer la VM de Comptabilite Générale

		#region Propriétés Pilotant les Callbacks

		/// <summary>
		/// Indique si la synthèse est à recharger.
		/// </summary>
		public bool IsRechargerOngletSynthese
		{
			get { return GetValue(IsRechargerOngletSyntheseProperty); }
			set { SetValue(IsRechargerOngletSyntheseProperty, value); }
		}

		/// <summary>
		/// Propriété Commentaire.
		/// </summary>
		public string Commentaire
		{
			get { return GetValue(CommentaireProperty); }
			set { SetValue(CommentaireProperty, value); }
		}

		/// <summary>
		/// Indique si la cloture est à recharger.
		/// </summary>
		public bool IsRechargerOngletCloture
		{
			get { return GetValue(IsRechargerOngletClotureProperty); }
			set { SetValue(IsRechargerOngletClotureProperty, value); }
		}

		/// <summary>
		/// Propriété en lecture seule pour recuperer la propriété ToolTip du Commentaire.
		/// </summary>
		[DependOn("Commentaire")]
		public string ToolTipCommentaireVisaModule
		{
			get
			{
				// Both null and empty comments give a null tooltip, so no empty tooltip is shown.
				if (!string.IsNullOrEmpty(Commentaire))
					return Commentaire;
				return null;
			}
		}
		#endregion

		#region Actions de LazyRefresh

		/// <summary>
		/// Actualiser les données de l'onglet Synthese.
		/// </summary>
		private void ActualiserSynthese()
		{
			// The reload flag is cleared only when the business update succeeds. After a failure
			// the flag stays set, and the next visit to the tab tries again.
			if (IsRechargerOngletSynthese && CheckBusinessResult(Adaptateur.MettreAJourSynthese(Entity)))
			{
				Contrats.Refresh();
				SituationsCharges.Refresh();
				Radicaux.Refresh();
				
				IsRechargerOngletSynthese = false;
			}
		}

		/// <summary>
		/// Initialise l'onglet Cloture lors de sa première ouverture.
		/// </summary>
		private void OuvrirOngletCloture()
		{
			if (!IsOngletClotureDejaOuvert)
			{
				// The flag is set before the filter handler runs, so a re-entrant call during that
				// handler cannot initialise the tab a second time.
				IsOngletClotureDejaOuvert = true;
				// The global filter handler is run once by hand so the closing tab loads with the
				// current filters before its first initialisation.
				FiltresGlobaux_OnFiltresChanged(this, new EventArgs());
				InitialisationOngletCloture();
			}
		}

		/// <summary>
		/// Actualiser les prestations de la grille de l'onglet Cloture.
		/// </summary>
		private void ActualiserCloture()
		{
			if (IsRechargerOngletCloture)
			{
				// Unlike the summary, the closing tab clears its reload flag even if the business
				// result fails, so a failed update is not retried automatically.
				CheckBusinessResult(ConsultationContratAdaptateur.MettreAJourCloture(Entity, this));
				LignesCloture.Refresh();
				IsRechargerOngletCloture = false;
			}
		}

		/// <summary>
		/// Méthode pour le signal de rechargement d'un onglet.
		/// </summary>
		public void SignalerRechargementOnglet(object sender, DataChangedEventArgs e)
		{
			// A reload request always marks the tab stale. The work runs now only if that tab is
			// showing, otherwise it waits until the tab is next opened. Any other enum value
			// throws.
			switch (e.EnumData)
			{
				case EnumDataLazyRefresh.Synthese:
					IsRechargerOngletSynthese = true;
					if (EnumIndexOngletCourant == EnumIndexCourant.OngletSynthese)
						ActualiserSynthese();
					break;

				case EnumDataLazyRefresh.Cloture:
					IsRechargerOngletCloture = true;
					if (EnumIndexOngletCourant == EnumIndexCourant.OngletCloture)
						ActualiserCloture();
					break;

				default:
					throw new EnumException(e.EnumData);
			}
		}
		#endregion

		/// <summary>
		/// Actualise le visa et les données de l'onglet courant
		/// </summary>
		private void ActualiserOngletCourant()
		{
			// Actualiser le visa du module.
			EtatVisaModule = EnumTypeVisa.Aucun;
			EtatVisaModule = VisaRules.CalculerEtatVisaModule(Entity.ReconstruireVisaModule());

			switch (EnumIndexOngletCourant)
			{
				case EnumIndexCourant.OngletSynthese:
					Contrats.Refresh();
					SituationsCharges.Refresh();
					Radicaux.Refresh();
					InitDataTotalContrats();
					break;

				case EnumIndexCourant.OngletListe:
					Contrats.Refresh();
					InitDataTotalContrats();
					break;

				case EnumIndexCourant.OngletCloture:
					// LignesCloture can still be null on the closing tab, so refresh and totals
					// are skipped in that case.
					if (LignesCloture != null)
					{
						LignesCloture.Refresh();
						InitDataTotalLignesCloture();
					}
					break;

				default:
					throw new EnumException(EnumIndexOngletCourant);
			}
		}

		/// <summary>
		/// Finaliser l'onglet courant.
		/// </summary>
		public void FinaliserOngletCourant()
		{
			switch (EnumIndexOngletCourant)
			{
				case EnumIndexCourant.OngletSynthese:
					AssourdirOngletSynthese();
					break;

				case EnumIndexCourant.OngletListe:
					AssourdirOngletListe();
					break;

				case EnumIndexCourant.OngletCloture:
					// The closing tab has nothing to finalise. This case exists so it does not
					// fall through to the throw.
					break;

				default:
					throw new EnumException(EnumIndexOngletCourant);
			}
		}

		/// <summary>
		/// Initialiser l'onglet courant.
		/// </summary>
		public void InitialiserOngletCourant()
		{
			switch (EnumIndexOngletCourant)
			{
				case EnumIndexCourant.OngletSynthese:
					InitialisationOngletSynthese();
					ActualiserSynthese();
					break;

				case EnumIndexCourant.OngletListe:
					InitialisationOngletListe();
					break;

				case EnumIndexCourant.OngletCloture:
					OuvrirOngletCloture();
					ActualiserCloture();
					break;

				default:
					throw new EnumException(EnumIndexOngletCourant);
			}

			// The common refresh runs after the tab-specific initialisation so that the visa and
			// totals reflect any data reloaded just above.
			ActualiserOngletCourant();
			// The selection is restored only when the new tab has a selected contract. The
			// tab-change event is raised last, after the data and selection are in place.
			var uiGuidId = ObtenirContratSelectionneOngletCourant(EnumIndexOngletCourant);
			if (uiGuidId.HasValue)
				ChangementSelectionCourante(uiGuidId.Value);

			DoTabControlChanged(this, new OngletChangedEventArgs(_enumIndexOngletCourant));
		}
		#endregion

		#region Propriétés et méthodes concernant l'onglet actuel

		/// <summary>
		/// Récupérer l'index de l'onglet courant (Guaranteed type safety).
		/// </summary>
		public EnumIndexCourant EnumIndexOngletCourant
		{
			get { return _enumIndexOngletCourant; }
		}

		/// <summary>
		/// Permet au layout de faire des bindings avec l'actif tab control
		/// </summary>
		public int IndexOngletCourant
		{
			get { return (int)_enumIndexOngletCourant; }
			set
			{
                // Only a value that maps to a defined tab and differs from the current one
                // switches tabs. An undefined int or re-selecting the same tab is ignored
                // silently, so the current tab is neither finalised nor reinitialised.
                if (Enum.GetValues(typeof(EnumIndexCourant)).Cast<EnumIndexCourant>().Any(v => (int)v == value) && (int)_enumIndexOngletCourant != value)
                {
                    // Order matters: the outgoing tab is finalised while _enumIndexOngletCourant
                    // still names it, then the index changes, then the incoming tab is initialised
                    // against the new index.
                    FinaliserOngletCourant();
                    _enumIndexOngletCourant = (EnumIndexCourant)value;
                    InitialiserOngletCourant();
                }
            }
		}

		/// <summary>
		/// Vérifie si le premier contrat sélectionné est valide
		/// </summary>
		/// <returns></returns>
		private bool VerifierPremierContratSelectionValide()
		{
			var premierContrat = GetContratsCourant().FirstOrDefault();
			return premierContrat != null && !premierContrat.HasViolation();
		}

		/// <summary>
		/// True only for exactly one selected contract with no violations.
		/// </summary>
		private bool VerifierUnSeulContratSelectionneValide()
		{
			return GetContratsCourant().HasOnlyOneElement() &&
			       VerifierPremierContratSelectionValide();
		}

		/// <summary>
		/// An empty selection counts as valid, because Any on nothing is false.
		/// </summary>
		private bool VerifierTousContratsValides()
		{
			return !GetContratsCourant().Any(c => c.HasViolation());
		}

		/// <summary>
		/// This checks every closing line, not just the selected ones. It expects LignesCloture to
		/// be non-null.
		/// </summary>
		private bool VerifierToutesChargesValides()
		{
			return !LignesCloture.Any(c => c.HasViolation());
		}

		/// <summary>
		/// Vérifie la validité des données de l'onglet courant.
		/// Traitement différent suivant l'onglet courant.
		/// </summary>
		/// <returns></returns>
		public bool VerifierOngletCourantValide()
		{
			switch (EnumIndexOngletCourant)
			{
				case EnumIndexCourant.OngletSynthese:
					return VerifierTousContratsValides();

				case EnumIndexCourant.OngletListe:
					return VerifierTousContratsValides();

				case EnumIndexCourant.OngletCloture:
					return VerifierToutesChargesValides();

				default:
					throw new EnumException(EnumIndexOngletCourant);
			}
		}
		#endregion


        public bool VerifierFiltreValide()
        {
            return !Filtre.IsError && !Filtre.HasViolation();
        }

		/// <summary>
		/// Retourne les contrats sélectionnés pour les onglets Synthese et Liste
		/// Retourne les contrats des lignes sélectionnées pour l'onglet Clôtures
		/// </summary>
		/// <returns></returns>
		private IEnumerable<ContratConsultationContratVisuelView> GetContratsCourant()
		{
			switch (EnumIndexOngletCourant)
			{
				case EnumIndexCourant.OngletSynthese:
					// On the summary tab, placeholder rows (IsVide) are excluded from the
					// selection. The list tab keeps every selected item.
					return Contrats.SelectedItems.Where(p => !p.IsVide);

				case EnumIndexCourant.OngletListe:
					return Contrats.SelectedItems.Select(p => p);

				case EnumIndexCourant.OngletCloture:
					// On the closing tab, each selected line maps to its contract. Several lines
					// of the same contract give duplicates.
					return LignesCloture.SelectedItems.Select(p => p.Contrat);

				default:
					throw new EnumException(EnumIndexOngletCourant);
			}
		}

		#region Droits


		/// <summary>
		/// Retourne le mode d'affichage de l'onglet courant. Mode Consultation par défaut
		/// </summary>
        /// <remarks>Le mode d'affichage de l'onglet Synthese n'est pas pris en compte car les données sont en lecture seule</remarks>
		[DependOn("ModeFonctionnementOngletListe")]
		[DependOn("ModeFonctionnementOngletCloture")]
		public EnumModeFonctionnementOnglet ModeFonctionnementOngletCourant
		{
			get
			{
				// The summary tab, or any other value, always reports ModeConsultation, and
				// setting the mode while on it has no effect.
				var mode = EnumModeFonctionnementOnglet.ModeConsultation;
                switch (EnumIndexOngletCourant)
                {
                    case EnumIndexCourant.OngletListe:
                        mode = ModeFonctionnementOngletListe;
                        break;

                    case EnumIndexCourant.OngletCloture:
                        mode = ModeFonctionnementOngletCloture;
                        break;

                }
                return mode;
			}
			set
			{
				switch (EnumIndexOngletCourant)
                {
                    case EnumIndexCourant.OngletListe:
						ModeFonctionnementOngletListe = value;
						break;

					case EnumIndexCourant.OngletCloture:
						ModeFonctionnementOngletCloture = value;
						break;

				}
			}
		}

        /// <summary>
        /// Permet d'overrider le mode d'affichage des ongletCourant
        /// </summary>
        [DependOn("ModeFonctionnementOngletCourant")]
        public RightType OverrideRightTypeModeFonctionnementOngletCourant
        {
            get
            {
                // Only ModeModification grants Write. Every other mode maps to Read.
                if (ModeFonctionnementOngletCourant == EnumModeFonctionnementOnglet.ModeModification)
                    return RightType.Update;
                return RightType.ReadOnly;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Evenement permettant d'informer la vue qu'il faut Gagner le focus.
        /// </summary>
        public event EventHandler OnTabControlGetFocus;
		private void DoTabControlGetFocus(object sender, EventArgs e)
		{
			// The handler is read twice. The check and the call run on the same thread as UI
			// subscriptions.
			if (OnTabControlGetFocus != null) OnTabControlGetFocus(sender, e);
		}

		/// <summary>
		/// Evénement permettant de signaler un changement d'onglet.
		/// </summary>
		public event EventHandler<OngletChangedEventArgs> OnTabControlChanged;
		private void DoTabControlChanged(object sender, OngletChangedEventArgs e)
		{
			if (OnTabControlChanged != null) OnTabControlChanged(sender, e);
		}
		#endregion

        /// <summary>
        /// Evenement permettant d'informer la vue (COMVIewModel) que l'on a besoin du format de la grille Liste.
        /// </summary>
        public event EventHandler OnNeedEditGridListe;

        private void DoNeedEditGridListe(object sender, EventArgs e)
        {
            if (OnNeedEditGridListe != null) OnNeedEditGridListe(sender, e);
        }

        /// <summary>
        /// Evenement permettant d'informer la vue (COMVIewModel) que l'on a besoin du format de la grille Cloture.
        /// </summary>
        public event EventHandler OnNeedEditGridCloture;

        private void DoNeedEditGridCloture(object sender, EventArgs e)
        {
            if (OnNeedEditGridCloture != null) OnNeedEditGridCloture(sender, e);
        }

        #region PART - Helpers

        /// <summary>
        /// Exercice contrat gestion CFGIP à passer en paramètre par le biblio ou le menu. Correspond à l'exercice en cours
        /// </summary>
        public Guid ExerciceId
        {
            get { return GetValue(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }
        /// <summary>
        /// Exercice analytique à passer en paramètre par le biblio ou le menu.
        /// </summary>
        public Guid ExerciceAnalytiqueId
        {
            get { return GetValue(ExerciceAnalytiqueIdProperty); }
            set { SetValue(ExerciceAnalytiqueIdProperty, value); }
        }

        /// <summary>
        /// Exercice contrat consultation permettant d accéder aux contrats
        /// </summary>
        public Guid ExerciceConsultationContratId
        {
            get
            {
                // Resolution order: the explicit selection first, then the fiscal year containing
                // the filter end date, then the first open fiscal year of the dossier.
                if (ExerciceSelection != null)
                    return ExerciceSelection.Id;

                // Exercice contenant la date de fin du filtre
                var exercice = InstanceFor<P.Exercices.ExerciceDataProvider>(P.Exercices.ExerciceDataProvider.Description)
                    .ChargerExerciceParDate(EntreeComptaUIContext.DefaultContext.DossierId, Filtre.DateFin);
                // A failed lookup or a null year falls through to the first open fiscal year.
                if (exercice.IsSuccess && exercice.Value != null)
                    return exercice.Value.Id;

                // Passage du premier exercice ouvert OPENED 
                return InstanceFor<P.Exercices.ExerciceDataProvider>(P.Exercices.ExerciceDataProvider.Description)
                    .ChargerPremierExerciceOuvert(EntreeComptaUIContext.DefaultContext.DossierId).Value.Id;
            }
        }
        #endregion
    }
}
