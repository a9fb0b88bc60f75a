using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglement;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
	/// <summary>
	/// Module de l'écran de générations des écritures de règlement
	/// </summary>
	public class GenerationEcritureReglementModule : UIItemModule<GenerationEcritureReglementUI, GenerationEcritureReglementUIView>, INotificationModule, IContexteInitialiseur<ContexteInformationBase<ParamGenerationEcritureReglementUI>>
	{
		private NotificationManager _notificationManager;

		#region ------------  Descripteurs des propriétés

		/// <summary>
		/// Descripteur de la propriété ExerciceLotCourantId
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, Guid> ExerciceLotCourantIdProperty = new ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, Guid>("ExerciceLotCourantId");
		/// <summary>
		/// Descripteur de la propriété PrefRgltFrs
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, CO_PrefRgltFrs> PrefRgltFrsProperty = new ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, CO_PrefRgltFrs>("PrefRgltFrs");
		/// <summary>
		/// Descripteur de la propriété JournalRightType
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, RightType> JournalRightTypeProperty = new ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, RightType>("JournalRightType");
		/// <summary>
		/// Descripteur de la propriété DatePieceVisibilite
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, Visibility> DatePieceVisibiliteProperty = new ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, Visibility>("DatePieceVisibilite");
		/// <summary>
		/// Descripteur de la propriété LibelleVisible
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, Visibility> LibelleVisibleProperty = new ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, Visibility>("LibelleVisible");
		/// <summary>
		/// Descripteur de la propriété CompteTransitoireId
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, Guid> CompteTransitoireIdProperty = new ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, Guid>("CompteTransitoireId");
		/// <summary>
		/// Descripteur de la propriété NumeroVisible
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, Visibility> NumeroVisibleProperty = new ViewBase<ItemOfEntity<GenerationEcritureReglementUI>>.ViewValueProperty<GenerationEcritureReglementModule, Visibility>("NumeroVisible");

		#endregion

		#region ------------  INotificationModule - propriétés

		/// <inheritdoc />
		public NotificationManager NotificationManager
		{
			get
			{
				if (_notificationManager == null)
				{
					_notificationManager = new NotificationManager();
				}
				return _notificationManager;
			}
		}

		#endregion

		/// <summary>
		/// Constructeur
		/// </summary>
		public GenerationEcritureReglementModule()
		{
			// Handlers
			GenerationEcritureReglementUIView.ListeReglementTiersLotProperty.CurrentItemChange += ListeReglementTiersLotProperty_CurrentItemChange;
			GenerationEcritureReglementUIView.ListeReglementTiersLotProperty.Created += ListeReglementTiersLotProperty_Created;
			CompteLookupModule.LookupEvents[ReglementTiersLotView.CompteReglementIdProperty].Initialize += GenerationEcritureReglementModule_CompteReglementLookup_Initialize;
			CompteLookupModule.LookupEvents[GenerationEcritureReglementUIView.CompteTransitoireIdProperty].Initialize += GenerationEcritureReglementModule_CompteTransitoireLookup_Initialize;
			JournalLookupModule.LookupEvents[EcritureReglementParamView.JournalIdProperty].Initialize += GenerationEcritureReglementModule_JournalLookup_Initialize;
			EcritureReglementParamView.JournalIdProperty.Changed += JournalIdProperty_Changed;
			GenerationEcritureReglementUIView.CompteTransitoireIdProperty.Changed += CompteTransitoireIdProperty_Changed;
			GenerationEcritureReglementUIView.CompteTransitoireIdProperty.Changing += CompteTransitoireIdProperty_Changing;
			GenerationEcritureReglementUIView.EstCompteTransitoireUtiliseProperty.Changed += EstCompteTransitoireUtiliseProperty_Changed;

			GenerationEcritureReglementUIView.GenerationEcritureReglementUIViewInstance.SetDefaultValues += GenerationEcritureReglementUIViewInstance_SetDefaultValues;
			Manager.SaveExecuted += Manager_SaveExecuted;
		}

		#region ------------  Propriétés

		/// <summary>
		/// Id de l'exercice de navigation du premier lot de règlement
		/// </summary>
		public Guid ExerciceLotCourantId
		{
			get { return GetValue(ExerciceLotCourantIdProperty); }
			set { SetValue(ExerciceLotCourantIdProperty, value); }
		}
		/// <summary>
		/// Pref de Règlements Fournisseurs du dossier
		/// </summary>
		public CO_PrefRgltFrs PrefRgltFrs
		{
			get { return GetValue(PrefRgltFrsProperty); }
			set { SetValue(PrefRgltFrsProperty, value); }
		}
		/// <summary>
		/// Permet de connaître le droit de l'utilisateur sur le journal utilisé
		/// </summary>
		public RightType JournalRightType
		{
			get { return GetValue(JournalRightTypeProperty); }
			set { SetValue(JournalRightTypeProperty, value); }
		}
		/// <summary>
		/// Indique la visibilité de la saisie de la date de la pièce en fonction de la pref CO_NuPieGen
		/// </summary>
		public Visibility DatePieceVisibilite
		{
			get { return GetValue(DatePieceVisibiliteProperty); }
			set { SetValue(DatePieceVisibiliteProperty, value); }
		}
		/// <summary>
		/// Indique la visibilité du libelle
		/// </summary>
		public Visibility LibelleVisible
		{
			get { return GetValue(LibelleVisibleProperty); }
			set { SetValue(LibelleVisibleProperty, value); }
		}
		/// <summary>
		/// Id du compte transitoire à utiliser dans le module
		/// </summary>
		public Guid CompteTransitoireId
		{
			get { return GetValue(CompteTransitoireIdProperty); }
			set { SetValue(CompteTransitoireIdProperty, value); }
		}
		/// <summary>
		/// Indique la visibilité du numéro de pièce
		/// </summary>
		public Visibility NumeroVisible
		{
			get { return GetValue(NumeroVisibleProperty); }
			set { SetValue(NumeroVisibleProperty, value); }
		}

		#endregion

		#region ------------  IContexteInitialiseur - méthodes

		/// <inheritdoc />
		public void InitialiserContexte(ContexteInformationBase<ParamGenerationEcritureReglementUI> contexte)
		{
			// A null context leaves the module without a CurrentEntity.
			if (contexte != null)
			{
				// L'entité principale du module
				GenerationEcritureReglementUI entity = new GenerationEcritureReglementUI();
				entity.ParamEcriture = new EcritureReglementParam();
				entity.ParamEcriture.DossierId = contexte.Parametre.DossierId;
				entity.ParamEcriture.CodeCollaborateur = contexte.Parametre.Collaborateur;
				entity.ParamEcriture.ReglementTypeTiers = contexte.Parametre.ReglementTypeTiers;

				// Chargement des élements de base nécessaire dans le module
				// Rafraichisseement du résumé de Pref
				var resResumePref = new BusinessResult<CO_PrefRgltFrs>();
				resResumePref = ServiceProviderHelper<IReglementService>.Instance.ChargerSynthesePreferenceValeur(contexte.Parametre.DossierId);
				if (CheckBusinessResult(resResumePref) && resResumePref.Value != null)
				{
					PrefRgltFrs = resResumePref.Value;
				}
				// Initialisation de la liste des regroupements de règlement à générer
				var resFiltreReglement = InitialiserListeLotReglement(contexte.Parametre.DossierId, contexte.Parametre.ReglementTypeTiers);
				// CurrentEntity is assigned only when at least one non-pointed batch exists.
				// MoveCurrentToFirst then fires CurrentItemChange, which fills the batch defaults.
				if (CheckBusinessResult(resFiltreReglement) && !EnumerableHelper.IsNullOrEmpty(resFiltreReglement.Value))
				{
					entity.ListeReglementTiersLot = resFiltreReglement.Value;
					CurrentEntity = entity;
					// Maj des valeurs par défaut propres à un lot
					CurrentItem.ListeReglementTiersLot.MoveCurrentToFirst();
				}
				// Affectation de la variable "DatePieceVisibilite" en fonction de la pref CO_NuPieGen
				Visibility datePieceVisibilite, libelleVisible;
				// The visibilities are computed after the batch is selected. The first
				// CurrentItemChange therefore sees DatePieceVisibilite and LibelleVisible at their
				// initial values, not the preference-driven ones.
				var resCalcDatePiece = GenerationEcritureReglementUIRules.DonnerVisibiliteDateLibelle(PrefRgltFrs, out datePieceVisibilite, out libelleVisible);
				if (CheckBusinessResult(resCalcDatePiece))
				{
					DatePieceVisibilite = datePieceVisibilite;
					LibelleVisible = libelleVisible;
				}
				// Affectation de la variable "NumeroVisible"
				var resCalcNumeroVisible = GenerationEcritureReglementUIRules.DonnerVisibiliteNumero(PrefRgltFrs);
				if (CheckBusinessResult(resCalcNumeroVisible))
				{
					NumeroVisible = resCalcNumeroVisible.Value;
				}
			}
		}

		#endregion

		#region ------------  INotificationModule - méthodes
		/// <inheritdoc />
		public void TraiterMessagesRecus()
		{
		}

		#endregion

		#region 	------------	Fournisseurs de données

		/// <summary>
		/// Fournisseur de données des journaux
		/// </summary>
		public JournalDataProvider JournalDataProvider
		{
			get
			{
				return this.InstanceFor(JournalDataProvider.Description);
			}
		}
		/// <summary>
		/// Fournisseur de données des exercices
		/// </summary>
		public ExerciceDataProvider ExerciceDataProvider
		{
			get
			{
				return this.InstanceFor(ExerciceDataProvider.Description);
			}
		}

		#endregion

		#region ------------  Callbacks sur les propriétés
		/// <summary>
		/// Callback avant le changement de valeur de la propriété CompteTransitoireId
		/// </summary>
		private void CompteTransitoireIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, Guid> e)
		{
			// Setting the transit account also triggers ProposerJournal, which writes
			// ParamEcriture.JournalId, so both levels are opened for edit before the change goes
			// through.
			if (CurrentItem.EditState == EditState.None)
			{
				CurrentItem.BeginEdit();
			}
			if (CurrentItem.ParamEcriture.EditState == EditState.None)
			{
				CurrentItem.ParamEcriture.BeginEdit();
			}

		}
		/// <summary>
		/// Callback sur le changement de valeur de la propriété JournalIdProperty
		/// </summary>
		private void JournalIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureReglementParam, EcritureReglementParamView, Guid> e)
		{
			// The last piece number is cleared first, so an empty or unknown journal shows no
			// stale number. The save check on automatic increment reads this value.
			CurrentItem.ParamEcriture.DernierNumeroPieceUtilise = string.Empty;
			if (!Equals(CurrentItem.ParamEcriture.JournalId, Guid.Empty))
			{
				var module = e.EntityView.Module as GenerationEcritureReglementModule;
				// The journal is loaded for the batch's fiscal year, so its last piece number is
				// the one for that year.
				var resJournal = module.JournalDataProvider.ChargerJournal(CurrentItem.ParamEcriture.DossierId, ExerciceLotCourantId ,CurrentItem.ParamEcriture.JournalId);
				if (CheckBusinessResult(resJournal) && resJournal.Value != null)
				{
					// Pour l'affichage, on récupère le dernier numéro de pièce du journal
					CurrentItem.ParamEcriture.DernierNumeroPieceUtilise = resJournal.Value.DernierNoPiece;
				}				
			}			
		}
		/// <summary>
		/// Callback sur le changement de valeur de la propriété EstCompteTransitoireUtilise
		/// </summary>
		private void EstCompteTransitoireUtiliseProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, bool?> e)
		{
			// This reads .Value without a null check, which assumes the nullable flag is always
			// set once a batch is selected.
			if (CurrentItem.EstCompteTransitoireUtilise.Value)
			{
				ProposerCompteTransitoire();
			}
			else
			{
				// When the transit account is turned off, the id is emptied. That change fires
				// CompteTransitoireId Changed and so proposes the journal again.
				CurrentItem.CompteTransitoireId = Guid.Empty;
			}
		}
		/// <summary>
		/// Callback sur le changement de valeur de la propriété CompteTransitoireId
		/// </summary>
		private void CompteTransitoireIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, Guid> e)
		{
			ProposerJournal();
		}
		#endregion

		#region ------------  Callbacks sur les lookups
		/// <summary>
		/// Callback sur la liste du lookup du compte de règlement
		/// </summary>
		private void GenerationEcritureReglementModule_CompteReglementLookup_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			e.Params.Filtres.FiltreCompte.ExerciceId = ExerciceLotCourantId;
			e.Params.Filtres.FiltreCompte.DossierId = CurrentEntity.ParamEcriture.DossierId;
		}
		/// <summary>
		/// Callback sur la liste du lookup du compte transitoire
		/// </summary>
		private void GenerationEcritureReglementModule_CompteTransitoireLookup_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			e.Params.Filtres.FiltreCompte.ExerciceId = ExerciceLotCourantId;
			e.Params.Filtres.FiltreCompte.DossierId = CurrentEntity.ParamEcriture.DossierId;
			// On sélectionne les comptes financiers
			e.Params.Filtres.ListeIntervalleComptes = new List<short>();
			// Only financial accounts can serve as a transit account.
			e.Params.Filtres.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_6_ComptesFinanciers);
		}
		/// <summary>
		/// Callback sur la liste du lookup du journal
		/// </summary>
		private void GenerationEcritureReglementModule_JournalLookup_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			e.Params.Filtres.DossierId = CurrentEntity.ParamEcriture.DossierId;
			e.Params.Filtres.ExerciceId = ExerciceLotCourantId;
			e.Params.Filtres.ListeClassesEcriture = new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>();
			e.Params.Filtres.ListeClassesEcriture.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.Normale);
			e.Params.Filtres.ListeClassesEcriture.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.Prioritaire);
			e.Params.Filtres.ListeTypesJournaux = new List<ParametresGeneraux.Journaux.Enumerations.TypeJournal>();
			e.Params.Filtres.ListeTypesJournaux.Add(ParametresGeneraux.Journaux.Enumerations.TypeJournal.Reglement);
			// The Reglement journal type is only a preference here. Journals of other types stay
			// selectable, and the type is confirmed with the user at save time.
			e.Params.EstFiltreTypeJournalNonBloquant = true;
		}
		#endregion

		#region ------------  Callbacks sur les ListViews

        /// <summary>
		/// Callback sur la propriété ListeReglementTiersLotProperty, à sa création
		/// </summary>
		private void ListeReglementTiersLotProperty_Created(object sender, ListPropertyEventArgs<ReglementTiersLotView> e)
		{
			e.ListView.SortDescriptions.AddRange(ReglementTiersLotView.DonnerTris());
		}        

        /// <summary>
		/// Callback sur la propriété ListeReglementTiersLotProperty, au changement de currentItem
		/// </summary>
		private void ListeReglementTiersLotProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ReglementTiersLotView> e)
		{
			if (e.NewCurrentItem == null)
			{
				return;
			}
			// Selecting a batch rewrites several fields (transit account, journal, date, label),
			// so both the item and its ParamEcriture must be in edit first.
			CurrentItem.BeginEdit();
			CurrentItem.ParamEcriture.BeginEdit();

			// Recherche de l'exercice correspondant au regroupement de règlement en cours
			var filtreExercice = new FiltreExercice();
			filtreExercice.DossierId = CurrentEntity.ParamEcriture.DossierId;
			filtreExercice.EtatExercice = Periodes.Enumerations.FiltreEtatExercice.Ouvert;
			var resListeExercices = ExerciceDataProvider.ChargerListeExercice(filtreExercice);
			if (CheckBusinessResult(resListeExercices))
			{
				if (!EnumerableHelper.IsNullOrEmpty(resListeExercices.Value))
				{
					// The fiscal year is taken from the batch's generation date among the open
					// years only. ExerciceLotCourantId then scopes the journal and account lookups
					// and ProposerJournal. If no year is open, the previous value is kept.
					var exercice = ExerciceRules.ObtenirExerciceParDate(resListeExercices.Value, CurrentItem.ListeReglementTiersLot.CurrentItem.DateGeneration.Value);
					ExerciceLotCourantId = exercice.Id;
				}
			}

			// The transit account choice is reset from the preference on every batch change,
			// overriding whatever the user picked for the previous batch.
			CurrentItem.EstCompteTransitoireUtilise = (bool)PrefRgltFrs.UtiliserCptTransitoire;
			// The transit account is cleared before a new one is proposed, so a batch without a
			// linked account never inherits the previous batch's account.
			CurrentItem.CompteTransitoireId = Guid.Empty;
			if (CurrentItem.EstCompteTransitoireUtilise.Value)
			{
				ProposerCompteTransitoire();
			}
			// The journal is proposed after the transit account because the proposal depends on
			// CompteTransitoireId. The CompteTransitoireId Changed handler also calls it.
			ProposerJournal();

			if (DatePieceVisibilite == Visibility.Visible)
			{
				// Récupération de la date d'écriture pour la dernière écriture de règlement effectuée pour le collaborateur en cours
				Guid compteContrepartieId;
				// The default entry date comes from the last generation for this counter-account
				// and payment type. If nothing is found, DateEcriture is left unchanged.
				if (CurrentItem.EstCompteTransitoireUtilise.Value)
				{
					compteContrepartieId = CurrentItem.CompteTransitoireId;
				}
				else
				{
					compteContrepartieId = CurrentItem.ListeReglementTiersLot.CurrentItem.CompteReglementId;
				}
				var resReglementTiersCptTypeRglt = ServiceProviderHelper<IReglementService>.Instance.ChargerReglementTiersCptTypeRglt(CurrentEntity.ParamEcriture.DossierId, compteContrepartieId, CurrentItem.ListeReglementTiersLot.CurrentItem.TypeReglement);
				if (CheckBusinessResult(resReglementTiersCptTypeRglt) && resReglementTiersCptTypeRglt.Value != null)
				{
					CurrentItem.ParamEcriture.DateEcriture = resReglementTiersCptTypeRglt.Value.DateDerniereGeneration;
				}
			}
			if (LibelleVisible == Visibility.Visible)
			{
				CurrentItem.ParamEcriture.LibelleEcriture = CurrentItem.ListeReglementTiersLot.CurrentItem.TypeReglement.GetResourceString();
			}

			// Réaffectation de la visibilité de NumeroVisible
			var resCalcNumeroVisible = GenerationEcritureReglementUIRules.DonnerVisibiliteNumero(PrefRgltFrs);
			if (CheckBusinessResult(resCalcNumeroVisible))
			{
				NumeroVisible = resCalcNumeroVisible.Value;
			}
		}
    #endregion

		#region ------------  Callbacks sur les évènements des vues
		/// <summary>
		/// Callback au moment de l'initialisation d'une entité
		/// </summary>
		private void GenerationEcritureReglementUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<GenerationEcritureReglementUI, GenerationEcritureReglementUIView> e)
		{
			// On permet d'initialiser la valeur de la modale au moment de l'initialisation du chargement
			// Sinon ça provoque la heavy 0003 car le ViewModel s'initialise sur la valeur, mais sans ça, la valeur n'est pas initialisée encore
			// Donc c'est bien ici qu'on initialise la valeur des propriétés de la modale pour ne pas que l'Assert initial de BusinessScope 
			// ne detecte pas un deltaUpdate sur les propriétés concernés, jusqu'à la fin de l'initialisation
			e.IsRecordable = true;
		}		
		#endregion

		#region ------------  Callbacks sur les évènements des managers
		/// <summary>
		/// Méthode executée en mise à jour du module
		/// </summary>
		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Success starts true and each check below can set it to false. Later checks run only
			// while it is still true, so the user sees at most one warning per attempt. The order
			// is: transit account, journal presence and class, piece-number increment, entry date
			// and closing date, and finally generation.
			e.Success = true;
			// Détection d'anomalies
			if (CurrentItem.EstCompteTransitoireUtilise.Value && Equals(CurrentItem.CompteTransitoireId, Guid.Empty))
			{
				DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.MsgCompteTransitoireAbsent"));
				e.Success = false;
			}
			if (e.Success)
			{
				if (Equals(CurrentItem.ParamEcriture.JournalId, Guid.Empty))
				{
					DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.MsgJournalAbsent"));
					e.Success = false;
				}
				else
				{
					// Pré-contrôle du type de journal selon le type de règlement
					var resJournal = JournalDataProvider.ChargerJournal(CurrentItem.ParamEcriture.DossierId, ExerciceLotCourantId , CurrentItem.ParamEcriture.JournalId);
					if (CheckBusinessResult(resJournal) && resJournal.Value != null)
					{
						// The lookup lists journals of every type because the type filter is
						// non-blocking. This check still only accepts the Normale and Prioritaire
						// entry classes, and the type mismatch is only confirmed with the user,
						// not refused.
						if (resJournal.Value.ClasseEcriture == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.Normale ||
							resJournal.Value.ClasseEcriture == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.Prioritaire)
						{
							var controlerTypeJournal = GenerationEcritureReglementUIRules.ControlerTypeJournal(resJournal.Value, CurrentItem.ListeReglementTiersLot.CurrentItem.TypeReglement);
							if (!controlerTypeJournal)
							{
								// On demande confirmation
								string messageQuestion = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.MsgConfirmTypeJournal", resJournal.Value.Code));
								if (DialogBox.ShowMessage(messageQuestion, System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
								{
									e.Success = false;
									// The user refused the journal type confirmation, so both the
									// item and its ParamEcriture are put back into edit so the
									// user can pick another journal and save again.
									CurrentItem.BeginEdit();
									CurrentItem.ParamEcriture.BeginEdit();
								}
							}
						}
						else
						{
							DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.MsgClasseJournalFaux"));
							e.Success = false;
						}
					}
					else
					{
						// L'absence de journal remonte déjà une exception
						e.Success = false;
					}
				}
			}
			if (e.Success)
			{
				// Vérification de l'incrémentation automatique
				if (NumeroVisible == Visibility.Visible)
				{
					// Automatic numbering needs the last piece number to end in a way
					// VerifierIncrementationAuto accepts. An empty value, as set when no journal
					// is chosen, goes through this same check.
					var numeroPiece = new NumeroPiece(CurrentItem.ParamEcriture.DernierNumeroPieceUtilise);
					if (!numeroPiece.VerifierIncrementationAuto())
					{
						DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.MsgNoPieceFinChiffre"));
						e.Success = false;
					}
				}
			}
			if (e.Success)
			{
				if (DatePieceVisibilite == Visibility.Visible)
				{
					// Vérification de la date d'écriture
					if (CurrentItem.ParamEcriture.DateEcriture.HasValue)
					{
						// L'exercice doit être ouvert à la date d'écriture
						var resExercice = ExerciceDataProvider.ChargerExerciceParDate(CurrentItem.ParamEcriture.DossierId, CurrentItem.ParamEcriture.DateEcriture.Value);
						if (CheckBusinessResult(resExercice) && resExercice.Value != null)
						{
							if (resExercice.Value.EtatExerciceId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Ouvert)
							{
								// Récupération du journal en cours
								var resJournal = JournalDataProvider.ChargerJournal(CurrentItem.ParamEcriture.DossierId, resExercice.Value.Id , CurrentItem.ParamEcriture.JournalId);
								// The entry date fails when it falls on or before the journal's
								// closing date, compared on the full date. This load uses the
								// fiscal year of the entry date, not ExerciceLotCourantId, so the
								// closing date comes from the year the entry will be posted in.
								if (DateHelper.IsLessThanOrEqualTo(CurrentItem.ParamEcriture.DateEcriture.Value, resJournal.Value.DateCloture, DateComparisonType.DateAndTime))
								{
									string messageInformation = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.MsgJournalClos", CurrentItem.ParamEcriture.DateEcriture.ToShortDateString(), resJournal.Value.DateCloture.ToShortDateString());
									DialogBox.Warning(messageInformation);
									e.Success = false;
								}
							}
							else
							{
								string messageInformation = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.MsgExerciceClos", CurrentItem.ParamEcriture.DateEcriture.ToShortDateString());
								DialogBox.Warning(messageInformation);
								e.Success = false;
							}
						}
						else
						{
							string messageInformation = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.MsgExerciceNonTrouve", CurrentItem.ParamEcriture.DateEcriture.ToShortDateString());
							DialogBox.Warning(messageInformation);
							e.Success = false;
						}
					}
					else
					{
						DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.MsgDatePieceAbsente"));
						e.Success = false;
					}
				}
			}
			if (e.Success)
			{
				#region generation des ecritures de reglement 
				// UpdatingEntity is the edited copy of ParamEcriture. The counter-account, account
				// size and batch id are written onto it just before the service call, so they
				// always match the batch that is current at save time.
				var paramEcritures = CurrentItem.ParamEcriture.UpdatingEntity;
				if (CurrentItem.EstCompteTransitoireUtilise.Value)
				{
					// This uses the same rule as the entry-date lookup in CurrentItemChange: the
					// transit account when it is used, otherwise the batch's payment account.
					paramEcritures.CompteContrepartieId = CurrentItem.CompteTransitoireId;
				}
				else
				{
					paramEcritures.CompteContrepartieId = CurrentItem.ListeReglementTiersLot.CurrentItem.CompteReglementId;
				}
				paramEcritures.TailleCompte = InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte;
				paramEcritures.LotReglementId = CurrentItem.ListeReglementTiersLot.CurrentItem.Id;

				var resGenererEcritures = ServiceProviderHelper<IReglementService>.Instance.GenererEcrituresReglement(paramEcritures);
				e.Success = CheckBusinessResult(resGenererEcritures);
				if (e.Success)
				{
					DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm.FinGenerationEcriture", resGenererEcritures.Value.ToString(CultureInfo.InvariantCulture)));

					// New entries move the journal's last piece number, so the cached journal data
					// is dropped before other screens are notified.
					JournalDataProvider.InvaliderCache();

					//Envoi du message de notification
					NotificationManager.AjouterMessageAEnvoyer(Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.MiseAJourEcritureLance);
					NotificationManager.EnvoyerMessages();
				}
				#endregion
			}
		}
		#endregion

		#region ------------  Méthodes

		private static BusinessResult<List<ReglementTiersLot>> InitialiserListeLotReglement(Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.ReglementTypeTiers typeTiersCible)
		{
			var filtreRegroupementReglement = new FiltreReglementTiersLot();
			filtreRegroupementReglement.DossierId = dossierId;
			filtreRegroupementReglement.TypeTiersCible = typeTiersCible;
			// Only batches whose payments are not yet pointed are offered for generation.
			filtreRegroupementReglement.StatutReglement = Ecritures.Enumerations.StatutReglementEcheance.NonPointe;
			return ServiceProviderHelper<IReglementService>.Instance.ChargerListeReglementTiersLot(filtreRegroupementReglement);
		}

		/// <summary>
		/// Propose automatiquement le journal
		/// </summary>
		private void ProposerJournal()
		{
			// The journal stays creatable unless a journal is found. RightType becomes Write only
			// when a proposal succeeds.
			JournalRightType = RightType.Update;
			var filtreJournal = new JournalQueryFilter();
			filtreJournal.DossierId = CurrentEntity.ParamEcriture.DossierId;
			filtreJournal.ExerciceId = ExerciceLotCourantId;
			var resListeJournaux = JournalDataProvider.ObtenirListeJournauxFiltree(filtreJournal);
			if (CheckBusinessResult(resListeJournaux) && !EnumerableHelper.IsNullOrEmpty(resListeJournaux.Value))
			{
				// An empty Guid means no journal matched. It is still written to JournalId, which
				// clears any previous choice.
				var journalId = GenerationEcritureReglementUIRules.DonnerJournalPourEcritureReglement(CurrentItem.CompteTransitoireId, CurrentItem.ListeReglementTiersLot.CurrentItem.CompteReglementId, resListeJournaux.Value.ToList());
				if (!Equals(journalId, Guid.Empty))
				{
					JournalRightType = RightType.Update;
				}
				CurrentItem.ParamEcriture.JournalId = journalId;
			}
		}
		/// <summary>
		/// Propose automatiquement le compte transitoire
		/// </summary>
		private void ProposerCompteTransitoire()
		{
			// The proposed transit account is the account linked to the batch's account. Without a
			// link, the field is emptied, and the save refuses while the transit option is on.
			if (CurrentItem.ListeReglementTiersLot.CurrentItem.Compte.CompteInfosCompl.CompteLieId.HasValue)
			{
				CurrentItem.CompteTransitoireId = CurrentItem.ListeReglementTiersLot.CurrentItem.Compte.CompteInfosCompl.CompteLieId.Value;
			}
			else
			{
				CurrentItem.CompteTransitoireId = Guid.Empty;
			}
		}

		#endregion
	}
}
