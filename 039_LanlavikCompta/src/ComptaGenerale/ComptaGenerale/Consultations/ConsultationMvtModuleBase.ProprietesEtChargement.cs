#region Usings
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.SaisieImmobilisationWeb;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	/// <summary>
	/// Module d'entité du AscenseurGlobalGrilleModule, module de consultation des écritures comptables.
	/// </summary>
	public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>
		: CFGIP.Common.Modules.CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, IVueModule, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule
		where TEntity : class
		where TEntityView : Windows.Data.Internal.ViewBase<TEntity>
		where TFilterEntity : FiltreConsultationMvt
		where TFilterEntityView : Windows.Data.Internal.ViewBase<TFilterEntity>
	{
		#region Méthodes

		#region Méthodes protégées

		/// <summary>
		/// Renvoie la ligne mvt sélectionnée.
		/// </summary>
		protected BusinessResult<LigneConsultationMvtUIView> ObtenirMouvement( int errorKind, string messageId )
		{
			BusinessResult<LigneConsultationMvtUIView> result = new BusinessResult<LigneConsultationMvtUIView>();
			ListView<LigneConsultationMvtUIView> list = ListeLigneConsultation;
			// With no selection the current item is used, which may be null; more than one
			// selected line gives an error and leaves Value unset.
			if ( list.SelectedItems.Count > 0 )
			{
				if ( list.SelectedItems.Count == 1 )
				{
					result.Value = list.SelectedItems[0];
				}
				else
				{
					// Une seule ligne de mouvement peut être manipulée à la fois.
					result.AddError( errorKind, messageId );
				}
			}
			else
			{
				result.Value = list.CurrentItem;
			}

			return result;
		}

		/// <summary>
		/// Renvoie les différents mouvements sélectionnés.
		/// </summary>
		protected List<LigneConsultationMvtUIView> ObtenirMouvements()
		{
			List<LigneConsultationMvtUIView> result = new List<LigneConsultationMvtUIView>();
			ListView<LigneConsultationMvtUIView> list = ListeLigneConsultation;
			// Selection takes priority over the current item; with neither, the returned list is
			// empty, never null.
			if ( list.SelectedItems.Count > 0 )
			{
				result.AddRange( list.SelectedItems );
			}
			else if ( list.CurrentItem != null )
			{
				result.Add( list.CurrentItem );
			}

			return result;
		}

		/// <summary>
		/// Retourne l'identifiant du compte à utiliser pour le bouton Saisie en fin de tableau
		/// </summary>
		/// <returns>l'id du compte, string.Empty par défaut</returns>
		protected virtual string ObtenirCompteIdPourCreaEmprunt()
		{
			if ( ListeLigneConsultation != null && ListeLigneConsultation.CurrentItem != null )
			{
				return ListeLigneConsultation.CurrentItem.Compte;
			}

			return string.Empty;
		}

		/// <summary>
		/// Indique que le controle analytique est actif pour le dossier.
		/// </summary>
		protected bool EstControleAnalytiqueActif()
		{
			// The activation state is fetched once and cached; a failed lookup caches false, so
			// the lookup is not retried for the life of the module.
			if ( !_estControleAnalytiqueActif.HasValue )
			{
				BusinessResult<bool> result = InstanceFor<FournisseurDonneesControleAnalytiqueEtalon>( FournisseurDonneesControleAnalytiqueEtalon.DefaultDescription )
					.ObtenirEtatActivationControle( DossierId );
				if ( CheckBusinessResult( result ) )
				{
					_estControleAnalytiqueActif = result.Value;
				}
				else
				{
					_estControleAnalytiqueActif = false;
				}
			}

			Debug.Assert( _estControleAnalytiqueActif.HasValue );

			return _estControleAnalytiqueActif.Value;
		}

		#endregion Méthodes protégées

		#endregion Méthodes

		#region Propriétés

		#region Propriétés temporaires

		/// <summary>
		/// Identifiant du dossier en cours.
		/// </summary>
		/// <remarks>
		/// Propriété temporaire, permettant la migration de l'ascenseur dossier.
		/// A supprimer quand la migration sera terminée.
		/// </remarks>
		public Guid DossierId
		{
			get { return EntreeComptaUIContext.GetContext( this ).DossierId; }
		}

		/// <summary>
		/// Indique si la colonne indicateurs de pointage est visible.
		/// </summary>
		public virtual RightType DroitColonneIndicateurPointage { get; set; }

		/// <summary>
		/// Indique si la colonne indicateurs de lettrage est visible.
		/// </summary>
		public virtual RightType DroitColonneIndicateurLettrage { get; set; }

		/// <summary>
		/// Indique si la colonne  devise est visible.
		/// </summary>
		public virtual RightType DroitColonneDevise { get; set; }
		#endregion


		/// <summary>
		/// Totalisation par compte(Compte/variation). Injecté depuis la vue WPF.
		/// </summary>
		/// <remarks>Visibilité à définir dans sous-module.</remarks>
		public virtual Visibility VisibiliteLigneTotalCompteVariation
		{
			get
			{
				return Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Totalisation générale. Injecté depuis WPF.
		/// </summary>
		[DependOn( "VisibiliteLigneLettrage" ), DependOn( "VisibiliteLigneTotalSelection" )]
		public Visibility VisibiliteLigneTotalGeneral
		{
			get
			{
				// AffINT-4007
				if ( ParametrageVisuel.EstPresentTotalisationGlobale == false
					|| ListeLigneConsultation.SelectedItems.Count > 1 || VisibiliteLigneLettrage == Visibility.Visible )
				{
					return Visibility.Collapsed;
				}

				return Visibility.Visible;
			}
		}

		public decimal? PU1MoyenGlobal
		{
			get
			{
				return GetValue<decimal?>( PU1MoyenGlobalProperty );
			}
			set
			{
				SetValue( PU1MoyenGlobalProperty, value );
			}
		}

		public decimal? PU1MoyenSelection
		{
			get
			{
				return GetValue<decimal?>( PU1MoyenSelectionProperty );
			}
			set
			{
				SetValue( PU1MoyenSelectionProperty, value );
			}
		}

		public decimal? PU2MoyenGlobal
		{
			get
			{
				return GetValue<decimal?>( PU2MoyenGlobalProperty );
			}
			set
			{
				SetValue( PU2MoyenGlobalProperty, value );
			}
		}

		public decimal? PU2MoyenSelection
		{
			get
			{
				return GetValue<decimal?>( PU2MoyenSelectionProperty );
			}
			set
			{
				SetValue( PU2MoyenSelectionProperty, value );
			}
		}

		public string FormatPU
		{
			get
			{
				// The number of decimals is worked out once and cached; it falls back to 3 when
				// there are no preferences or no value set for them.
				if ( _nbDecimalePU == null )
				{
					if ( PreferencesGenerales != null )
					{
						_nbDecimalePU = PreferencesGenerales.NbDecAffPrixUnitaire != null
											? PreferencesGenerales.NbDecAffPrixUnitaire.Value
											: 3; // Par défaut
					}
					else
					{
						_nbDecimalePU = 3; // Par défaut
					}
				}

				return FormatsHelper.ObtenirFormatTextPrixUnitaire( _nbDecimalePU.Value );
			}
		}

		/// <summary>
		/// Propriété encapsulant le Solde Progressif Global
		/// </summary>
		public decimal? SoldeProgressifGlobal
		{
			get
			{
				return GetValue<decimal?>( SoldeProgressifGlobalProperty );
			}
			set
			{
				SetValue( SoldeProgressifGlobalProperty, value );
			}
		}

		/// <summary>
		/// Propriété encapsulant le Solde Progressif de la Sélection
		/// </summary>
		public decimal? SoldeProgressifSelection
		{
			get
			{
				return GetValue<decimal?>( SoldeProgressifSelectionProperty );
			}
			set
			{
				SetValue( SoldeProgressifSelectionProperty, value );
			}
		}

		/// <summary>
		/// Date début de la consultation.
		/// </summary>
		public DateTime DateDebutConsultation
		{
			set
			{
				SetValue( DateDebutConsultationProperty, value );
			}
			get
			{
				return GetValue<DateTime>( DateDebutConsultationProperty );
			}
		}

		/// <summary>
		/// Date fin de la consultation.
		/// </summary>
		public DateTime DateFinConsultation
		{
			set
			{
				SetValue( DateFinConsultationProperty, value );
			}
			get
			{
				return GetValue<DateTime>( DateFinConsultationProperty );
			}
		}

		/// <summary>
		/// Date de début de visualisation.
		/// </summary>
		public DateTime? DateDebutVisualisation
		{
			set
			{
				SetValue( DateDebutVisualisationProperty, value );
			}
			get
			{
				return GetValue<DateTime?>( DateDebutVisualisationProperty );
			}
		}

		/// <summary>
		/// Date de fin de visualisation.
		/// </summary>
		public DateTime? DateFinVisualisation
		{
			set
			{
				SetValue( DateFinVisualisationProperty, value );
			}
			get
			{
				return GetValue<DateTime?>( DateFinVisualisationProperty );
			}
		}

		/// <summary>
		/// Retourne le code fenêtre du module.
		/// </summary>
		public string CodeFenetre
		{
			get { return ObtenirCodeFenetre(); }
		}

		/// <summary>
		/// Retourne le module de vue associé.
		/// </summary>
		public VueModule VueModule
		{
			get { return InstanceFor<VueModule>( VueModule.DefaultDescription ); }
		}

		/// <summary>
		/// Retourne l'utilitaire de traitement des consultations/immobilisations.
		/// </summary>
		/// <remarks>Le cas échéant le crée.</remarks>
		public SaisieImmobilisationHelper SaisieImmobilisationHelper
		{
			get
			{
				// Created on first access with the dossier and preferences current at that time,
				// then reused.
				if ( _saisieImmobilisationHelper == null )
				{
					_saisieImmobilisationHelper = new SaisieImmobilisationHelper( DossierId, PreferencesGenerales );
				}

				return _saisieImmobilisationHelper;
			}
		}

		#endregion Propriétés

		#region Méthodes
		#region Méthodes protégées

		#region Méthodes attachées aux commandes

		/// <summary>
		/// Action Charger la consultation
		/// </summary>
		[Dynatrace]
		protected void ChargerConsultation()
		{
			if ( DernierFiltreApplique == null )
				return;

			// Unsaved edits are resolved before anything is reloaded; when the user cancels the
			// prompt or the save fails, the consultation is left untouched and nothing is
			// reloaded.
			if ( !SauvegardeSiModification() )
			{
				return;
			}

			// Key of the current line is captured before reloading so that
			// PositionnerLigneCourante can put the cursor back on the same movement once the list
			// has been rebuilt.
			CleLigneConsultationMvtUI cleCurrentItem = ObtenirCleLigneCourante();

			FaireAvantChargerConsultation();

			try
			{
				Wait.ShowWaitStatus();

				// The entry cache is emptied before reloading so that lines are read again rather
				// than served from an earlier load.
				DataProvider.CacheEcriture.Clear(); // Perf RQ-21665
				// Refresh of the current item is deferred while the list is rebuilt, so bindings
				// update once at the end instead of once per inserted line.
				using ( CurrentItem.DeferRefresh() )
				{
					InternalChargerConsultation();
				}

				// Totals are initialised after the load and before sub-totals, extreme movements
				// and positioning, because those steps read totals and the loaded lines.
				InitialiserTotaux();
				CalculerSousTotauxSpecifiques( 0 );
				MemoriserMvtsExtremesPeriodeConsultation();
				PositionnerLigneCourante( cleCurrentItem );
				DonnerFocusGrilleLignes();
			}
			finally
			{
				// The after-load hook runs in finally, so derived modules get it even when loading
				// throws.
				FaireApresChargerConsultation();
			}
		}

		#region Méthodes a overrider par les modules dérivés

		/// <summary>
		/// Méthode appelée  avant de charger la consultation.
		/// </summary>
		protected virtual void FaireAvantChargerConsultation()
		{
		}

		/// <summary>
		/// Méthode appelée  après avoir charger la consultation.
		/// </summary>
		protected virtual void FaireApresChargerConsultation()
		{
		}
		#endregion

		/// <summary>
		/// Actions ajouter la nouvelle période constituée de DateDebutNouvellePeriode et de DateFinNouvellePeriode.
		/// </summary>
		/// <param name="typeChargement">Type d'ajout au résultat existant.</param>
		/// <param name="estChargementForce">A true quand l'utilisateur sélectionne un élément d'historique déjà chargé.</param>
		protected void AjouterPeriode( TypeChargementConsultationMvt typeChargement, bool estChargementForce )
		{
			if ( DernierFiltreApplique == null )
				return;

			// A reload has no new period to add, so it exits here before any wait dialog is shown.
			if ( typeChargement == TypeChargementConsultationMvt.PeriodeConsultation )
			{
				return;
			}

			DateTime? dateDebutNouvellePeriode = null;
			DateTime? dateFinNouvellePeriode = null;

			// When ExisteNouvellePeriode finds no earlier or later period, nothing is loaded and
			// the view stays as it is.
			if ( !ExisteNouvellePeriode( out dateDebutNouvellePeriode, out dateFinNouvellePeriode, typeChargement ) )
			{
				return;
			}

			Wait.ShowWaitStatus();
			Wait attente = new Wait();
			string titreAttente = ApplicationResources.Instance.GetString( "ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.TitreAttenteChargement" );
			// Three progress steps: one before the save check, one before the load, one after it.
			attente.Start( WaitDialogMode.Jauge, WaitOptions.None, 3, titreAttente, titreAttente );
			try
			{
				attente.ProgressOne();

				// The save check runs after the wait dialog has started; the finally block below
				// stops the wait service even on this early return.
				if ( !SauvegardeSiModification() )
				{
					return;
				}

				// The cursor is moved to the last line before the new lines are appended.
				ListeLigneConsultation.MoveCurrentToLast();

				using ( CurrentItem.DeferRefresh() )
				{
					attente.ProgressOne();

					BusinessResult result = InternalAjouterPeriode( dateDebutNouvellePeriode.Value, dateFinNouvellePeriode.Value, typeChargement );

					// The display history only advances when the load succeeded and the period was
					// not already in the history (estChargementForce), so reopening a loaded
					// history entry does not count twice.
					if ( CheckBusinessResult( result ) && !estChargementForce )
					{
						IncrementerHistoAffichagePeriode( typeChargement );
					}

					attente.ProgressOne();
				}

				InitialiserTotaux();
				CalculerSousTotauxSpecifiques( 0 );
				SePositionnerApresChargementPeriode( typeChargement );
				DonnerFocusGrilleLignes();
			}
			finally
			{
				Wait.DefaultWaitService.Stop();
			}
		}

		/// <summary>
		/// Méthode privée d'ajout de la nouvelle période à rechercher, constituée de DateDebutNouvellePeriode et de DateFinNouvellePeriode.
		/// </summary>
		/// <param name="dateDebutNouvellePeriode">Date de début de la nouvelle période.</param>
		/// <param name="dateFinNouvellePeriode">Date de fin de la nouvelle période.</param>
		/// <param name="typeChargement">Type de chargement à effectuer.</param>
		private BusinessResult InternalAjouterPeriode( DateTime dateDebutNouvellePeriode, DateTime dateFinNouvellePeriode, TypeChargementConsultationMvt typeChargement )
		{
			BusinessResult result = new BusinessResult();

			// Ne faire qu'un rechargement de l'affichage courant
			if ( typeChargement == TypeChargementConsultationMvt.PeriodeConsultation )
			{
				return result;
			}

			switch ( typeChargement )
			{
				// Only the bound on the extended side moves: adding above pulls the start date
				// back, adding below pushes the end date forward. The other bound keeps its value.
				case TypeChargementConsultationMvt.PeriodePrecedente:

					// Mise à jour des bornes de période d'affichage.
					DateDebutVisualisation = dateDebutNouvellePeriode;
					break;

				case TypeChargementConsultationMvt.PeriodeSuivante:

					// Mise à jour des bornes de période d'affichage.
					DateFinVisualisation = dateFinNouvellePeriode;
					break;
			}

			// The loading filter is narrowed to the new period only. PeriodeSituationId is cleared
			// so that the explicit dates are the only period criteria, and only the missing lines
			// are fetched and appended.
			FiltreConsultationMvt filtre = CreerInstanceFiltrePourChargement() as FiltreConsultationMvt;
			filtre.DateDebut = dateDebutNouvellePeriode;
			filtre.DateFin = dateFinNouvellePeriode;
			filtre.PeriodeSituationId = null;

			List<LigneConsultationMvtUI> lignesConsultation = null;

			BusinessResult<List<LigneConsultationMvtUI>> resultatChargement = ChargerListeLigneConsultationMvt( filtre, typeChargement );
			result.Merge( resultatChargement );

			if ( CheckBusinessResult( resultatChargement ) )
			{
				lignesConsultation = resultatChargement.Value;

				// Ajout de la Liste
				ListeEntiteLigneConsultation.AddRange( lignesConsultation );
				FaireApresAjoutPeriode( typeChargement, filtre );
			}

			return result;
		}

		/// <summary>
		/// Donne l'opportunité aux modules d'effectuer des traitements après l'ajout d'une période de données.
		/// </summary>
		protected virtual void FaireApresAjoutPeriode( TypeChargementConsultationMvt typeChargement, FiltreConsultationMvt filtre )
		{
		}

		/// <summary>
		/// Action permettant de revenir à l'affichage de la période de consultation initiale.
		/// </summary>
		protected void RevenirPeriodeConsultation()
		{
			if ( DernierFiltreApplique == null )
				return;

			// When the displayed period already matches the consultation period there is nothing
			// to drop, so no wait dialog or save prompt appears.
			if ( EgalitePeriodesVisualisationEtConsultation() )
			{
				return;
			}

			Wait.ShowWaitStatus();
			Wait attente = new Wait();
			string titreAttente = ApplicationResources.Instance.GetString( "ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.TitreAttenteChargement" );
			attente.Start( WaitDialogMode.Jauge, WaitOptions.None, 2, titreAttente, titreAttente );
			try
			{
				// Unlike ChargerConsultation, the save prompt comes after the wait dialog has
				// started; refusing returns early and the finally block closes the wait service.
				if ( !SauvegardeSiModification() )
				{
					return;
				}

				attente.ProgressOne();

				using ( CurrentItem.DeferRefresh() )
				{
					InternalRevenirPeriodeConsultation();
				}

				InitialiserTotaux();
				CalculerSousTotauxSpecifiques( 0 );

				attente.ProgressOne();

				// Mise à jour des dates de période de visualisation pour les faire correspondre à la période de consultation initiale.
				MettreAJourDatesVisualisation( DateDebutConsultation, DateFinConsultation );

				SePositionnerApresChargementPeriode( TypeChargementConsultationMvt.PeriodeConsultation );
				DonnerFocusGrilleLignes();
			}
			finally
			{
				Wait.DefaultWaitService.Stop();
			}
		}

		/// <summary>
		/// Méthode privée de retour à la période de consultation initiale.
		/// </summary>
		private void InternalRevenirPeriodeConsultation()
		{
			// The history is reset before the lines outside the consultation period are removed,
			// so the next extension starts again from the initial period.
			ReinitialiserHistoAffichagePeriode();
			SupprimerAffichageMvtsHorsPeriodeConsultation();
			FiltreConsultationMvt filtre = CreerInstanceFiltrePourChargement() as FiltreConsultationMvt;
			FaireApresAjoutPeriode( TypeChargementConsultationMvt.PeriodeConsultation, filtre );
		}

		#endregion Méthodes attachées aux commandes

		#region Méthodes liées aux actions d'un module

		/// <summary>
		/// Méthode appelée avant l'application du filtre.
		/// </summary>
		/// <remarks>
		/// Le comportement de base ne fait rien. Il doit être surchargé par les modules dérivés.
		/// </remarks>
		/// <returns>Un BusinessResult avec les éventuelles erreurs survenues.</returns>
		protected internal virtual BusinessResult FaireAvantAppliquerFiltre()
		{
			return new BusinessResult();
		}

		/// <summary>
		/// Contrôle de l'id du filtre période avant l'application du filtre
		/// </summary>
		/// <param name="dossierId">Dossier sur lequel s'exécute le traitement</param>
		/// <param name="periodeId">Identifiant de la période sélectionnée par l'utilisateur, null si pas de période sélectionnée</param>
		/// <returns>Résultat du traitement</returns>
		protected BusinessResult ControlerPeriodeIdAvantAppliquerFiltre( Guid dossierId, Guid? periodeId )
		{
			BusinessResult result = new BusinessResult();

			// A null or empty period id means no period was chosen, and no check is made.
			if ( !GuidHelper.IsNullOrEmpty( periodeId ) )
			{
				// Contrôle que la période sélectionnée existe toujours (si le tableau des périodes est vide c'est que la période a été supprimée)
				BusinessResult<Periode> resultat = PeriodeDataProvider.ChargerPeriodeParId( dossierId, periodeId.Value );
				result.Merge( resultat );
				// A period that cannot be loaded, or that loads as null, is treated as deleted and
				// reported as an invalid working period.
				if ( !result.IsSuccess || resultat.Value == null )
				{
					result.AddError( BusinessErrorKindsCompta.PeriodesTravail.ErreurPeriodeTravailPeriodeInvalide, BusinessErrorResCompta.PeriodesTravail.PeriodeNonValide );
				}
			}

			return result;
		}

		/// <summary>
		/// Donne l'opportunité aux modules d'effectuer des traitements après la mise à jour du jour du filtre appliqué.
		/// </summary>
		protected virtual void FaireApresMiseAjourJourFiltreApplique()
		{
		}

		protected virtual BusinessResult<List<LigneConsultationMvtUI>> ChargerListeLigneConsultationMvt( FiltreConsultationMvt filtre, TypeChargementConsultationMvt typeChargement )
		{
			// Value starts as an empty list, so a filter that fails VerifierFiltre yields an empty
			// list with errors, never a null list.
			BusinessResult<List<LigneConsultationMvtUI>> result = new BusinessResult<List<LigneConsultationMvtUI>>() { Value = new List<LigneConsultationMvtUI>() };
			BusinessResult filterResult = FiltreConsultationMvtRules.VerifierFiltre( filtre );
			result.Merge( filterResult );
			if ( result.IsSuccess )
			{
				result = ChargerListeLigneConsultationMvtInternal( filtre, typeChargement );
			}

			return result;
		}

		#endregion Méthodes liées aux actions d'un module

		#endregion
		#region Méthodes internes

		#region Méthodes liées à la sauvegarde

		/// <summary>
		/// Sauvegarde des modifications en cours uniquement en cas de modifications
		/// </summary>
		/// <returns>True : Succés, False : Echec</returns>
		internal bool SauvegardeSiModification()
		{
			if ( CurrentItem != null )
			{
				// With no current item, or one that is neither being edited nor modified, this
				// returns true at once with no prompt.
				if ( CurrentItem.IsEditing || CurrentItem.IsModified )
				{
					// The prompt only appears when the grid is in edit mode; otherwise pending
					// edits are saved without asking.
					if ( ParametrageVisuel.EstGrilleEnModification )
					{
						MessageBoxResult choice = Windows.DialogBox.ShowApplyUpdates();
						// Yes saves; No cancels the edits and still reports success so the caller
						// goes on; any other answer, such as Cancel, returns false and stops the
						// caller.
						if ( choice != MessageBoxResult.Yes )
						{
							if ( choice == MessageBoxResult.No )
							{
								Debug.Assert( Manager != null );
								Manager.CancelExecutedDefault( this );
								return true;
							}
							return false;
						}
					}

					Debug.Assert( Manager != null );
					return Manager.SaveExecutedDefault( this );
				}
			}

			return true;
		}

		/// <summary>
		/// Demande à l'utilisateur si le changement de la ligne en cours doit être sauvegardé ou non.
		/// </summary>
		protected MessageBoxResult DemanderSauvegarde()
		{
			if ( CurrentItem != null )
			{
				if ( CurrentItem.IsEditing || CurrentItem.IsModified )
				{
					return Windows.DialogBox.ShowApplyUpdates();
				}
			}

			// None means there were no pending edits and nothing was asked.
			return MessageBoxResult.None;
		}

		#endregion Méthodes liées à la sauvegarde

		#region Méthodes liées aux totalisations.

		/// <summary>
		/// Initialise les totaux pour les groupes.
		/// </summary>
		protected virtual void InitialiserTotauxGroupe()
		{
		}

		/// <summary>
		/// Méthode permettant d'initialiser les données de totalisation.
		/// </summary>
		protected virtual void InitialiserTotaux()
		{
			if ( CurrentItem != null )
			{
				// Sums and event subscriptions are set up once, while the total is missing or not
				// yet initialised; later calls only re-run InitTotals, so the handlers are not
				// attached twice.
				if ( !ListeLigneConsultation.HasDataTotal || !ListeLigneConsultation.DataTotal.IsInitialized )
				{
					// Totaliser les montants débit.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.MontantDebitPourPeriodeConsultationProperty.Name );

					// Totaliser les montants crédit.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.MontantCreditPourPeriodeConsultationProperty.Name );

					// Totaliser les montants HT.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.MontantHTPourPeriodeConsultationProperty.Name );

					// Totaliser les quantités1.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.Quantite1PourPeriodeConsultationProperty.Name );

					// Totaliser les quantités2.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.Quantite2PourPeriodeConsultationProperty.Name );

					// Totaliser les montants débit.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.MontantDebitProperty.Name );

					// Totaliser les montants crédit.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.MontantCreditProperty.Name );

					// Totaliser les montants HT.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.MontantHTProperty.Name );

					// Totaliser les quantités1.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.Quantite1Property.Name );

					// Totaliser les quantités2.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.Quantite2Property.Name );

					// Totaliser les montants débit devise.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.MontantDebitDeviseProperty.Name );

					// Totaliser les montants crédit devise.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.MontantCreditDeviseProperty.Name );

					// Nested properties are totalled through a dotted path made of the parent and
					// child property names.
					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.InfosMvtStockApproProperty.Name +
														  "." + InfosMvtStockApproUIView.QuantiteVentilationProperty.Name );

					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.InfosMvtStockApproProperty.Name +
														  "." + InfosMvtStockApproUIView.AssietteConsommeProperty.Name );

					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.InfosMvtStockApproProperty.Name +
														  "." + InfosMvtStockApproUIView.AssietteEnCoursProperty.Name );

					ListeLigneConsultation.DataTotal.AddSum( LigneConsultationMvtUIView.InfosMvtStockApproProperty.Name +
														  "." + InfosMvtStockApproUIView.AssietteEnMagasinProperty.Name );

					// Pour la sélection des lignes
					ListeLigneConsultation.InitDataTotalSelectedItems();
					// Abonnnement aux évènement de changement des valeurs
					ListeLigneConsultation.DataTotalSelectedItems.TotalChanged += new Data.Totalization.TotalChangedEventHandler( DataTotalSelectedItems_TotalChanged );
					ListeLigneConsultation.DataTotal.TotalChanged += new Data.Totalization.TotalChangedEventHandler( DataTotal_TotalChanged );
				}
			}

			// Group totals are initialised before InitTotals recomputes everything.
			if ( ListeLigneConsultation.HasDataTotal )
			{
				InitialiserTotauxGroupe();
				ListeLigneConsultation.InitTotals();
			}
		}

		/// <summary>
		/// Recalcul du solde progressif global
		/// </summary>
		private void DataTotal_TotalChanged( object sender, Data.Totalization.TotalChangedEventArgs e )
		{
			// Changes raised while the total is not yet initialised are ignored, so that totals
			// are not recomputed before setup is complete.
			if ( ListeLigneConsultation.HasDataTotal && ListeLigneConsultation.DataTotal.IsInitialized )
			{
				// Mise à jour sous-totaux
				CalculerSousTotauxSpecifiques( 0 );
			}
		}

		/// <summary>
		/// Recalcul des PU et du solde progressif sélection
		/// </summary>
		private void DataTotalSelectedItems_TotalChanged( object sender, Data.Totalization.TotalChangedEventArgs e )
		{
			if ( ListeLigneConsultation.HasDataTotalSelectedItems && ListeLigneConsultation.DataTotalSelectedItems.IsInitialized )
			{
				decimal? montantDebit = ListeLigneConsultation.DataTotalSelectedItems.GetTotal( LigneConsultationMvtUIView.MontantDebitProperty.Name );
				decimal? montantCredit = ListeLigneConsultation.DataTotalSelectedItems.GetTotal( LigneConsultationMvtUIView.MontantCreditProperty.Name );

				MettreAJourPUSelection( montantDebit, montantCredit );

				// Mise à jour du solde Progressif Sélection
				SoldeProgressifSelection = montantDebit.GetValueOrDefault( 0 ) - montantCredit.GetValueOrDefault( 0 );
			}
		}

		#endregion Méthodes liées aux totalisations.

		#endregion Méthodes internes

		#endregion Méthodes

	}
}
