/*
 * Drives the list screen of a dossier's exercices. It loads them through IExerciceService, sorts
 * them by start date and selects the default one, then exposes per-row access rights and the
 * commands that act on the selected row: default choice, creation, modification, deletion,
 * locking, validation, monthly closing, carry-forward, closing and visa. The constructor wires
 * Manager's load and save events and the notification listener, while OnInitialized sets DossierId
 * before the first load, because the load handler reads it. Most commands that change exercices
 * invalidate the exercice, period and working-period caches and then call
 * Manager.LoadExecutedDefault, so the list is rebuilt from the service.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire;
using Lanlavik.Compta.Menus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices {
	
	/// <summary>
	/// ConsultationExercices module implementation.
	/// </summary>
	public class ConsultationExercicesModule : UIListModule<ConsultationExercice, ConsultationExercices.ConsultationExerciceView>, INotificationModule {
		
		/// <summary>
		/// Prefix for resource keys. Each use appends a key suffix, either for DialogBox messages
		/// or for ApplicationResources lookups.
		/// </summary>
		private const string RESX = "ComptaGenerale.Periodes.Exercices.ConsultationExercicesForm";
		
		/// <summary>
		/// Date de révision collaboratif.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationExercicesModule, DateTime?> DateDeRevisionProperty = new ViewValueProperty<ConsultationExercicesModule, DateTime?>("DateDeRevision");

		/// <summary>
		/// Id du dossier courant.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationExercicesModule, Guid> DossierIdProperty = new ViewValueProperty<ConsultationExercicesModule, Guid>("DossierId");

		#region Champs privés

		/// <summary>
		/// Backing field for the NotificationManager property, which creates the manager on first
		/// read. The constructor reads that property, so the field is set before any handler runs.
		/// </summary>
		private NotificationManager _notificationManager;

		/// <summary>
		/// Cache for PreferencesGenerale. It stays null while loading fails, so the next read tries
		/// the load again.
		/// </summary>
		private CO_PrefGenerale _prefsGenerale;

		#endregion

		#region Commandes

		/// <summary>
		/// Command handlers are static. They reach the module instance through e.EntityView, so
		/// every one of them works on that instance's CurrentItems.
		/// </summary>
		public static readonly ViewCommandProperty<ConsultationExercicesModule> ChoisirExerciceParDefautCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("ChoisirExerciceParDefautCommand", ChoisirExerciceParDefautCommandProperty_Execute, ChoisirExerciceParDefautCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> CreerExerciceCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("CreerExerciceCommand", CreerExerciceCommandProperty_Execute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> VerrouillerMouvementsCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("VerrouillerMouvementsCommand", VerrouillerMouvementsCommandProperty_Execute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> ValidationEcrituresCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("ValidationEcrituresCommand", ValidationEcrituresCommandProperty_Execute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> ArreteMensuelCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("ArreteMensuelCommand", ArreteMensuelCommandProperty_Execute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> OuvrirDateDeRevisionCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("OuvrirDateDeRevisionCommand", OuvrirDateDeRevisionCommandProperty_Execute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> ViserExerciceCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("ViserExerciceCommand", ViserExerciceCommandProperty_Execute, ViserExerciceCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> ReporterValeursCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("ReporterValeursCommand", ReporterValeursCommandProperty_Execute, ReporterValeursCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> ClotureCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("ClotureCommand", ClotureCommandProperty_Execute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> ModifierExerciceCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("ModifierExerciceCommand", ModifierExerciceCommandProperty_Execute, ModifierExerciceCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> CreerExerciceAnterieurCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("CreerExerciceAnterieurCommand", CreerExerciceAnterieurCommandProperty_Execute);

		public static readonly ViewCommandProperty<ConsultationExercicesModule> SupprimerExerciceCommandProperty = new ViewCommandProperty<ConsultationExercicesModule>("SupprimerExerciceCommand", SupprimerExerciceCommandProperty_Execute, SupprimerExerciceCommandProperty_CanExecute);

		#endregion

		#region constructors

		/// <summary>
		/// A static constructor runs once per type, so this subscription is made a single time. It
		/// still applies to every list view created for CurrentItems, in any instance of the
		/// module.
		/// </summary>
		static ConsultationExercicesModule() {
			// Each created view receives the start-date sort. The default-row fallback and the
			// delete rule both depend on that order.
			CurrentItemsProperty.Created += CurrentItemsProperty_Created;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ConsultationExercicesModule"/> class.
		/// </summary>
		public ConsultationExercicesModule():base(UIListModuleOptions.ItemSaveMode) {
			BackupType = Data.BackupType.None;

			// Manager_LoadExecuted reads DossierId. That property is only set in OnInitialized, so
			// a load triggered before initialisation would query with an empty Guid.
			Manager.LoadExecuted += Manager_LoadExecuted;
			Manager.SaveExecuted += Manager_SaveExecuted;

			// Reading NotificationManager here creates the manager. The message types to listen
			// for are therefore set before the event subscription on the next line.
			RenseignerTypesMessageAEcouter();

			// Every processing request from the manager ends in a list reload, through
			// InternalTraiterMessagesRecus.
			NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
		}
		#endregion
		
		/// <summary>
		/// Called after module is initialized.
		/// </summary>
		public override void OnInitialized() {
			base.OnInitialized();

			// Taken from the default UI context. Later loads and several commands read this value
			// instead of the context.
			DossierId = EntreeComptaUIContext.DefaultContext.DossierId;

			BusinessResult<Dossier> resultatDossier = InstanceFor<DossierDataProvider>().ChargerDossierCourant(DossierId);
			// DateDeRevision is set only when the dossier loads and carries a DossierEntreprise.
			// Otherwise it keeps its previous value, which is null on a fresh module.
			if (
				CheckBusinessResult(resultatDossier)
				&& resultatDossier.Value.DossierEntreprise != null
				)
			{
				DateDeRevision = resultatDossier.Value.DossierEntreprise.DateRevisionCollaboratif;
			}

			// Triggers the first load through Manager_LoadExecuted, now that DossierId is known.
			Manager.LoadExecutedDefault(this);
		}

		/// <summary>
		/// Date de révision collaboratif.
		/// </summary>
		public DateTime? DateDeRevision {
			// Stored through DateDeRevisionProperty rather than a field, so views bound to the
			// module can follow the value. OuvrirDateDeRevision sets it after a successful dialog.
			get { return GetValue(DateDeRevisionProperty); }
			set { SetValue(DateDeRevisionProperty, value); }
		}

		/// <summary>
		/// Id du dossier courant.
		/// </summary>
		public Guid DossierId {
			// Read by Manager_LoadExecuted, Manager_SaveExecuted and ReporterValeurs. Several
			// other calls read the context directly instead.
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}
		#region Notifications

		/// <summary>
		/// Gestionnaire de notification.
		/// </summary>
		public NotificationManager NotificationManager
		{
			get
			{
				// Lazy creation. Only one manager exists per module, so the listened types and the
				// event subscription from the constructor stay attached to the same instance.
				if (_notificationManager == null)
				{
					_notificationManager = new NotificationManager();
				}

				return _notificationManager;
			}
		}
		

		/// <summary>
		/// Traitement des messages recus.
		/// </summary>
		public void TraiterMessagesRecus()
		{
			// Processing is left to the manager. The module reacts only through the
			// OnDemandeTraiterMessagesRecusEvent handler subscribed in the constructor.
			NotificationManager.TraiterMessages();
		}

		private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
		{
			// Forwards the event arguments unchanged, so the protected method can also be called
			// with an argument built elsewhere.
			InternalTraiterMessagesRecus(e);
		}

		/// <summary>
		/// Renseignement des types de messages a ecouter.
		/// </summary>
		protected void RenseignerTypesMessageAEcouter()
		{
			// Both flags are combined with a bitwise OR, so the manager is given both Exercice and
			// TypeExercice as types to listen for.
			NotificationManager.TypesMessageAEcouter = TypeMessageNotification.Exercice | TypeMessageNotification.TypeExercice;
		}

		/// <summary>
		/// Traitement des messages reçus.
		/// </summary>
		protected void InternalTraiterMessagesRecus(TraiterMessagesNotificationRecusEventArgs e)
		{
			// A null message list skips cache invalidation but still falls through to the reload.
			if (e.ListeMessage != null)
			{
				// Only a TypeExercice message clears the three caches. For example, a list holding
				// one Exercice message and no TypeExercice message skips the invalidation and only
				// reloads the list.
				bool changementType = e.ListeMessage.Any(m => m.TypeMessage == TypeMessageNotification.TypeExercice);
				if (changementType)
				{
					InstanceFor<ExerciceDataProvider>().InvaliderCache();
					InstanceFor<Periodes.PeriodeDataProvider>().InvaliderCachePeriode();
					InstanceFor<PeriodeTravailDataProvider>().ViderCache();
				}
			}

			// Runs for every event, whatever the list contains, so the screen always reflects the
			// service after a notification.
			Manager.LoadExecutedDefault(this);
		}
		#endregion
		
		private static void CurrentItemsProperty_Created(object sender, ListPropertyEventArgs<ConsultationExercices.ConsultationExerciceView> e) {
			// Sorts by the Exercice.DtDeb path, ascending, so the earliest exercice comes first.
			// MoveCurrentToFirst and the delete rule, which only accepts the last row, both rely
			// on this order.
			e.ListView.SortDescriptions.Add(new System.ComponentModel.SortDescription("Exercice.DtDeb", System.ComponentModel.ListSortDirection.Ascending));
		}
		
		/// <summary>
		/// Charge la liste des exercices
		/// </summary>
		private void Manager_LoadExecuted(object sender, ExecutedEventArgs e) {
			// The two true arguments are passed as they stand. The result carries the full list of
			// rows for the dossier.
			BusinessResult<List<ConsultationExercice>> resultat = ServiceProviderHelper<IExerciceService>.Instance.ChargerConsultationExercices(DossierId, true, true);
			// On failure, or on a null value, CurrentEntities is not reloaded, so the previous
			// rows and selection stay in place.
			if (resultat.IsSuccess && resultat.Value != null)
			{
				// Rows must be loaded first, because the default-row search below runs over
				// CurrentItems, the sorted view of these entities.
				CurrentEntities.LoadFrom(resultat.Value);

				//Positionnement sur l'exercice par défaut
				ConsultationExerciceView exercicePardefaut = CurrentItems.FirstOrDefault(x => x.EstExerciceParDefaut.GetValueOrDefault());
				// EstExerciceParDefaut is nullable. GetValueOrDefault treats null as false, so the
				// first row flagged true wins.
				if (exercicePardefaut != null)
				{
					CurrentItems.MoveCurrentTo(exercicePardefaut);
				}
				else
				{
					// With no flagged row, the selection falls back to the earliest exercice,
					// because of the ascending sort.
					CurrentItems.MoveCurrentToFirst();
				}
			}
			
			// Called on both outcomes. e.Success reports the service success, so a successful call
			// with a null value still counts as a successful load with no new rows.
			CheckBusinessResult(resultat);
			e.Success = resultat.IsSuccess;
		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Only the comment of the row's period is saved. When the edited row has no PeriodeId,
			// nothing is written and e.Success is left as the caller set it. A current item is
			// required here.
			if (CurrentItems.CurrentItem.UpdatingEntity.PeriodeId.HasValue)
			{
				// The comment is converted from RTF with RTFHelper.RTFToTextWithLineTags before it
				// is sent, so the service receives text with line tags rather than RTF.
				BusinessResult resultat = ServiceProviderHelper<IPeriodeService>.Instance.EnregistrerCommentairePeriode(DossierId, CurrentItems.CurrentItem.UpdatingEntity.PeriodeId.Value, RTFHelper.RTFToTextWithLineTags(CurrentItems.CurrentItem.UpdatingEntity.Commentaire));

				CheckBusinessResult(resultat);
				e.Success = resultat.IsSuccess;
			}
		}

		/// <summary>
		/// Déterminer la visibilité des champs Pose de visa
		/// </summary>
		public Visibility VisibiliteVisaBellatroRevise
		{
			get
			{
				// Collapsed is the default, kept when the load fails, when the value is null and
				// when the flag is false.
				Visibility estVisaBellatroRevise = Visibility.Collapsed;

				// The revision preferences are loaded on every read of this property, and nothing
				// is cached.
				BusinessResult<CO_PrefRevision> resultat = InstanceFor<PrefRevisionDataProvider>().ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);

				if (CheckBusinessResult(resultat) && resultat.Value != null)
				{
					if (resultat.Value.VisaIsarevisePerio.HasValue)
					{
						// Visible only when VisaIsarevisePerio holds true. Both false and null
						// give Collapsed.
						estVisaBellatroRevise = resultat.Value.VisaIsarevisePerio.Value == true ? Visibility.Visible : Visibility.Collapsed;
					}
				}
				return estVisaBellatroRevise;
			}
		}

		/// <summary>
		/// Gets the Right For Colonne Parametrages.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
        public RightType DroitAccessParDefautEtCommentaire
        {
            get
            {
            	// Update is the default: no list, no selection, or a selected exercice that is not
            	// deleted. Only a deleted exercice makes default choice and comment read-only.
            	if (CurrentItems == null || CurrentItems.CurrentItem == null || !ExerciceRules.EstExerciceSupprime(CurrentItems.CurrentItem.Entity.Exercice))
				{
					return RightType.Update;
				}
				return RightType.ReadOnly;
			}
		}

		/// <summary>
		/// Gets the droit Rights For Colonne Saisie.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public RightType DroitAccessValidationEcriture
		{
			get
			{
                // Hidden whenever the licence country counts as export. In that case the exercice
                // state is not checked at all.
                if (DroitsRules.EstExport(ClientContext.Current.InstalledLicence.Country))
				{
					return RightType.Hidden;
				}
				// Outside export, validation follows the same state rule as the monthly closing
				// column.
				return DroitAccessArreteMensuel;
			}
		}

		/// <summary>
		/// Gets the Rights For Colonne Import Parametrages.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public RightType DroitAccessArreteMensuel
		{
			get
			{
				// Update only when the selected exercice is Ouvert. No selection, or any other
				// state, gives ReadOnly. CurrentItems itself is not null-checked here, unlike in
				// DroitAccessParDefautEtCommentaire.
				if (CurrentItems.CurrentItem != null 
                    && CurrentItems.CurrentItem.Exercice.EtatExerciceId == Periodes.Enumerations.EtatExercice.Ouvert)
				{
					return RightType.Update;
				}

                return RightType.ReadOnly;
        	}
		}

		/// <summary>
		/// Gets the droit Rights For Colonne Import Parametrages.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public RightType DroitAccessVerrouillageMouvement
		{
			get
            {
				// Same rule as DroitAccessArreteMensuel: only an Ouvert selected exercice can be
				// edited.
				if (CurrentItems.CurrentItem != null
					&& CurrentItems.CurrentItem.Exercice.EtatExerciceId == Periodes.Enumerations.EtatExercice.Ouvert)
                {
					return RightType.Update;
                }

				return RightType.ReadOnly;
			}

		}

		/// <summary>
		/// Gets the droit Rights For Colonne Import Parametrages.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public RightType DroitAccessCloture
		{
			get
			{
				if (CurrentItems.CurrentItem != null)
				{
					// ExerciceUIRules.ClotureEstAccessible decides from the selected exercice's
					// entity alone. There is no licence or mode check for this column.
					return ExerciceUIRules.ClotureEstAccessible(CurrentItems.CurrentItem.Exercice.Entity);
				}

				return RightType.ReadOnly;
			}

		}

		/// <summary>
		/// Gets the droit Rights For Colonne Import Parametrages.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public RightType DroitAccessClotureImmobilisations
		{
			get
			{
				// Hidden when the Immobilisations licence module is off, when interop is not
				// allowed, or when the move to web can be activated for the preferences. Because
				// the conditions short-circuit, PreferencesGenerale is only loaded when the first
				// two checks pass.
				if (!DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Immobilisations)
					|| !ApplicationHelper.EstInteropAutorise
					|| ModuleAccesImmobilisationsVersWebRules.EstActivable(PreferencesGenerale))
				{
					return RightType.Hidden;
				}

				// With a selection, ExerciceUIRules decides from the exercice entity. Without one,
				// the column is read-only.
				if (CurrentItems.CurrentItem != null)
				{
					return ExerciceUIRules.ClotureImmobilisationsEstAccessible(CurrentItems.CurrentItem.Exercice.Entity);
				}

				return RightType.ReadOnly;
			}
		}

		private CO_PrefGenerale PreferencesGenerale
		{
			get
			{
				// Loads once per module. A failed load leaves the field null, so the property
				// returns null and the next read tries again.
				if (_prefsGenerale == null)
				{
					BusinessResult<CO_PrefGenerale> resultatPrefsGenerale = InstanceFor<PrefGeneraleDataProvider>().ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
					if (CheckBusinessResult(resultatPrefsGenerale))
					{
						_prefsGenerale = resultatPrefsGenerale.Value;
					}
					
				}

				return _prefsGenerale;
			}
		}

		/// <summary>
		/// Gets the droit Rights For Colonne Import Parametrages.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public RightType DroitAccessClotureEmpruntsContrats
		{
			get
			{
				// Hidden when neither the Emprunts nor the Contrats module is licensed, or in
				// Individuel mode with FAH. For example, Emprunts licensed, Contrats not, and a
				// non-Individuel mode falls through to the rule for the selected exercice.
				if ((!DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Emprunts)
						&& !DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Contrats))
					|| (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel && ApplicationHelper.EstModeFAH))
				{
					return RightType.Hidden;
				}

				if (CurrentItems.CurrentItem != null)
				{
					return ExerciceUIRules.ClotureEmpruntsContratsEstAccessible(CurrentItems.CurrentItem.Exercice.Entity);
				}

				return RightType.ReadOnly;
			}
		}

		/// <summary>
		/// Gets the droit Rights For Colonne Import Parametrages.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public RightType DroitAccessClotureStocks
		{
			get
			{
				// Hidden when the Stocks module is not licensed or interop is not allowed.
				// Otherwise the same pattern as the other closing columns applies.
				if (!DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Stocks)
					|| !ApplicationHelper.EstInteropAutorise)
				{
					return RightType.Hidden;
				}

				if (CurrentItems.CurrentItem != null)
				{
					return ExerciceUIRules.ClotureStocksEstAccessible(CurrentItems.CurrentItem.Exercice.Entity);
				}

				return RightType.ReadOnly;
			}
		}

		/// <summary>
		/// Colonne Stock Right Type
		/// </summary>
		public static RightType ColonneStockRightType
		{
			get
			{
				// The four static column rights ignore the selection and only return ReadOnly or
				// Hidden, never Update. Each passes the operating mode and the FAH flag to its own
				// rules class.
				if (StockRules.EstStockAccessible(ApplicationHelper.ModeFonctionnement			//Mode normal permet d'afficher le cas BaseE ou BaseAssociation (mais affiche des 'NA' en Individuel)
													, ApplicationHelper.EstModeFAH))		//indique si le cas consolidation seul ou cumul de saisie correspond à du mode Individuel
				{
					return RightType.ReadOnly;
				}

				return RightType.Hidden;
			}
		}

		/// <summary>
		/// Colonne Immo Right Type
		/// </summary>
		public static RightType ColonneImmoRightType
		{
			get
			{
				// Same pattern as the stock column, but decided by ImmobilisationRules.
				if (ImmobilisationRules.EstImmoAccessible(ApplicationHelper.ModeFonctionnement			//Mode normal permet d'afficher le cas BaseE ou BaseAssociation (mais affiche des 'NA' en Individuel)
													, ApplicationHelper.EstModeFAH))					//indique si le cas consolidation seul ou cumul de saisie correspond à du mode Individuel
				{
					return RightType.ReadOnly;
				}

				return RightType.Hidden;
			}
		}

		/// <summary>
		/// Colonne Emprunt/Contrat Right Type
		/// </summary>
		public static RightType ColonneEmpruntContratRightType
		{
			get
			{
				// Same pattern, decided by EmpruntRules for both loans and contracts.
				if (EmpruntRules.EstEmpruntContratAccessible(ApplicationHelper.ModeFonctionnement			//Mode normal permet d'afficher le cas BaseE ou BaseAssociation (mais affiche des 'NA' en Individuel)
													, ApplicationHelper.EstModeFAH))						//indique si le cas consolidation seul ou cumul de saisie correspond à du mode Individuel
				{
					return RightType.ReadOnly;
				}

				return RightType.Hidden;
			}
		}

		/// <summary>
		/// Colonne archivage Right Type
		/// </summary>
		public static RightType ColonneArchivageRightType
		{
			get
			{
				// Same pattern, decided by ArchivageReglementaireRules.
				if (ArchivageReglementaireRules.EstArchivageAccessible(ApplicationHelper.ModeFonctionnement			//Mode normal permet d'afficher le cas BaseE ou BaseAssociation (mais affiche des 'NA' en Individuel)
													, ApplicationHelper.EstModeFAH))						//indique si le cas consolidation seul ou cumul de saisie correspond à du mode Individuel
				{
					return RightType.ReadOnly;
				}

				return RightType.Hidden;
			}
		}

		/// <summary>
		/// Gets the Choisir Exercice Par Defaut command.
		/// </summary>
		public ViewCommand ChoisirExerciceParDefautCommand {
			get { return GetValue(ChoisirExerciceParDefautCommandProperty); }
		}
		
		/// <summary>
		/// On vérifie si le bouton est actif
		/// </summary>
		private static void ChoisirExerciceParDefautCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationExercicesModule> e) {
			// Enabled only with a list, a selected row, and a selected exercice that is not
			// deleted. This mirrors the condition that keeps the default column editable.
			e.CanExecute = e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && !ExerciceRules.EstExerciceSupprime(e.EntityView.CurrentItems.CurrentItem.Entity.Exercice);
		}

		/// <summary>
		/// exercice de travail choisi comme exercice par défaut
		/// </summary>
		private static void ChoisirExerciceParDefautCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e) {
			// Passes the selected row's exercice entity. ChoisirExerciceParDefaut asks for
			// confirmation, calls the service and updates the row flags.
			BusinessResult resultat = e.EntityView.ChoisirExerciceParDefaut(e.EntityView.CurrentItems.CurrentItem.Exercice.Entity);
			e.EntityView.CheckBusinessResult(resultat);
		}

		/// <summary>
		/// Gets the Creer Exercice command.
		/// </summary>
		public ViewCommand CreerExerciceCommand {
			get { return GetValue(CreerExerciceCommandProperty); }
		}
		
		/// <summary>
		/// Exécution du bouton Créer exercice.
		/// </summary>
		private static void CreerExerciceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e) {
			BusinessResult resultat = new BusinessResult();
			// The rule check below uses the rows already on screen, not a fresh load from the
			// provider.
			List<Exercice> listeExercices = e.EntityView.CurrentEntities.Select(x => x.Exercice).ToList();
			
			BusinessResult<Dossier> resultatDossier = e.EntityView.InstanceFor<DossierDataProvider>().ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);
			// Every step merges into one result, and that result is checked once at the end. Each
			// later step runs only while the merged result is still a success.
			resultat.Merge(resultatDossier);

			if (resultat.IsSuccess)
			{
				//Vérification du nombre d'exercices et de leur code
				resultat.Merge(ExerciceRules.EstPossibleCreerExercice(listeExercices, resultatDossier.Value.EstEtalon));
				// ExerciceRules.EstPossibleCreerExercice checks the current exercices against the
				// dossier's EstEtalon flag before the creation dialog is shown.
				if (resultat.IsSuccess)
				{
					// Per the existing comment below, the dialog returns null when it is not
					// confirmed, and then nothing else happens.
					Exercice exercice = UIFormProxy<CreationExerciceFormProxy>.Instance.AfficherModale(EntreeComptaUIContext.DefaultContext.DossierId);

					//Si on a cliqué sur OK
					if (exercice != null)
					{
						//on crée l'exercice par défaut
						Exercice exerciceParDefaut = new Exercice()
						{
							Id = exercice.Id,
							Code = exercice.Code,
							CodeAlpha = exercice.CodeAlpha,
							DtDeb = exercice.DtDeb,
							DtFin = exercice.DtFin,
							DossierId = exercice.DossierId
						};
						// The copy carries only Id, Code, CodeAlpha, DtDeb, DtFin and DossierId.
						// ChoisirExerciceParDefaut reads CodeAlpha, DtDeb, DtFin, DossierId and Id
						// for its message, menu dates and row match. The new exercice is not yet
						// among the rows, so that method's loop only clears the old default flag
						// until the reload.
						resultat.Merge(e.EntityView.ChoisirExerciceParDefaut(exerciceParDefaut));

						if (resultat.IsSuccess)
						{
							// The caches are cleared only when the default change succeeded. The
							// TVA provider is cleared as well, unlike in ModifierExercice and
							// SupprimerExercice.
							e.EntityView.InstanceFor<ExerciceDataProvider>().InvaliderCache();
							e.EntityView.InstanceFor<PeriodeDataProvider>().InvaliderCachePeriode();
							e.EntityView.InstanceFor<PeriodeTravailDataProvider>().ViderCache();
							e.EntityView.InstanceFor<TVADataProvider>().Clear();
						}
						// Reloads whenever the dialog returned an exercice, even after a failed
						// default change.
						e.EntityView.Manager.LoadExecutedDefault(sender);
					}
				}
			}
			// Reports the merged result of every step that ran, including a refused creation rule.
			e.EntityView.CheckBusinessResult(resultat);
		}

		/// <summary>
		/// Gets the Verrouiller Mouvements command.
		/// </summary>
		public ViewCommand VerrouillerMouvementsCommand {
			get { return GetValue(VerrouillerMouvementsCommandProperty); }
		}
		
		private static void VerrouillerMouvementsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e) {
			// Built from the exercice list and the selected row. See
			// InitialiserVerrouillageMouvementsOuValidationEcritures for the fallback when the
			// list does not load.
			ParametreVerrouillageMouvementsEtValidationEcritures parametre = e.EntityView.InitialiserVerrouillageMouvementsOuValidationEcritures();
			UIFormProxy<VerrouillageMouvementsFormProxy>.Instance.ShowDialog(parametre, Windows.Host.DialogHostButton.OK | Windows.Host.DialogHostButton.Cancel);
			
			// Read after the dialog closes. When true, a send of data to the collaborative side is
			// requested.
			if (parametre.AfficherSynchroApresValidation)
			{
				EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif();
			}
		}

		/// <summary>
		/// Gets the Validation Ecritures command.
		/// </summary>
		public ViewCommand ValidationEcrituresCommand {
			get { return GetValue(ValidationEcrituresCommandProperty); }
		}
		
		private static void ValidationEcrituresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e) {
			ParametreVerrouillageMouvementsEtValidationEcritures parametre = e.EntityView.InitialiserVerrouillageMouvementsOuValidationEcritures();
			
			// Validation uses the same form as the monthly closing. This flag, set before
			// ShowDialog, tells the form which job it is doing.
			parametre.AppelValidationEcritures = true;
			UIFormProxy<ArreteEtValidationEcrituresFormProxy>.Instance.ShowDialog(parametre, Windows.Host.DialogHostButton.OK | Windows.Host.DialogHostButton.Cancel);

			// As with locking, the collaborative send depends on the flag as read after the
			// dialog.
			if (parametre.AfficherSynchroApresValidation)
			{
				EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif();
			}
		}

		/// <summary>
		/// Gets the Arrete Mensuel command.
		/// </summary>
		public ViewCommand ArreteMensuelCommand {
			get { return GetValue(ArreteMensuelCommandProperty); }
		}
		
		private static void ArreteMensuelCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e) {
			ParametreVerrouillageMouvementsEtValidationEcritures parametre = e.EntityView.InitialiserVerrouillageMouvementsOuValidationEcritures();

			// Same form as validation, with AppelArreteMensuel set instead. Unlike locking and
			// validation, no collaborative send follows.
			parametre.AppelArreteMensuel = true;
			UIFormProxy<ArreteEtValidationEcrituresFormProxy>.Instance.ShowDialog(parametre, Windows.Host.DialogHostButton.OK | Windows.Host.DialogHostButton.Cancel);
		}

		/// <summary>
		/// Gets the Ouvrir Date De Revision command.
		/// </summary>
		public ViewCommand OuvrirDateDeRevisionCommand {
			get { return GetValue(OuvrirDateDeRevisionCommandProperty); }
		}
		
		private static void OuvrirDateDeRevisionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e) {
			
			// Uses the context bound to this module instance, while most other calls use
			// EntreeComptaUIContext.DefaultContext.
			BusinessResult<Dossier> resultat = e.EntityView.InstanceFor<DossierDataProvider>().ChargerDossierCourant(EntreeComptaUIContext.GetContext(e.EntityView).DossierId);
			
			// Stops silently when the dossier loads without a DossierEntreprise, since the date
			// lives on that object.
			if (
				e.EntityView.CheckBusinessResult(resultat) 
				&& resultat.Value != null 
				&& resultat.Value.DossierEntreprise != null
				)
			{
				DossierEntreprise dossierEntp = resultat.Value.DossierEntreprise;


				// The dialog edits dossierEntp. Saving, the module value and the menu text are
				// only touched when it returns OK.
				if (UIFormProxy<SaisieDateDeRevisionFormProxy>.Instance.ShowDialog(dossierEntp) == DialogResult.OK)
				{
					BusinessResult result;
					// The service reports through an out result, which the next line checks.
					ServiceProviderHelper<IDossierEntrepriseService>.Instance.EnregistrerDossierEntp(dossierEntp, out result);
					e.EntityView.CheckBusinessResult(result);

					// Both the module value and the menu text are set from the edited
					// DossierEntreprise.
					e.EntityView.DateDeRevision = dossierEntp.DateRevisionCollaboratif;
					InfosDiversesMenu.Instance.DateRevisionCollaboratif = dossierEntp.DateRevisionCollaboratif.ToShortDateString();
				}
			}
		}

		/// <summary>
		/// On vérifie si le bouton est actif
		/// </summary>
		private static void ViserExerciceCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationExercicesModule> e) {
			// Enabled only for a selected exercice in the Ouvert state. No selection disables the
			// command.
			if (e.EntityView.CurrentItems.CurrentItem != null
				&& e.EntityView.CurrentItems.CurrentItem.Exercice.EtatExerciceId == Periodes.Enumerations.EtatExercice.Ouvert)
			{
				e.CanExecute = true;
				return;
			}
			e.CanExecute = false;
		}

		/// <summary>
		/// Gets the Viser Exercice command.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public ViewCommand ViserExerciceCommand {
			get { return GetValue(ViserExerciceCommandProperty); }
		}

		private static void ViserExerciceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e)
        {
            // defaultEstVise is true only when EstVisa holds true. Both null and false leave it
            // false.
            bool defaultEstVise = false;
            if (e.EntityView.CurrentItems.CurrentItem.EstVisa.HasValue)
            {
                if (e.EntityView.CurrentItems.CurrentItem.EstVisa.GetValueOrDefault() == true)
                {
                    defaultEstVise = true;
                }
            }

		    // When the row is already visé, the rights check is skipped. Otherwise
		    // VerifierDroitPoseVisa must pass, and a failing result ends the command after
		    // CheckBusinessResult handles it.
		    if (defaultEstVise || (!defaultEstVise && e.EntityView.CheckBusinessResult(VerifierDroitPoseVisa(e.EntityView.CurrentItems.CurrentItem))))
		    {
		        VisaPeriodeUI visaPeriodeUiEnregistre; 
		        // The dialog is seeded by InitialiserVisaPeriode. It returns the edited visa
		        // state, comment and period id through the out argument, used only on OK.
		        if (UIFormProxy<SaisieVisaPeriodeFormProxy>.Instance.AfficherModale(e.EntityView.InitialiserVisaPeriode(), out visaPeriodeUiEnregistre) == DialogResult.OK)
		        {
		            // The period is reloaded by the id the dialog returned, so the visa is built
		            // on its current stored state.
		            BusinessResult<Periode> futurPerioAvecVisa = e.EntityView.InstanceFor<PeriodeDataProvider>().ChargerPeriodeParId(EntreeComptaUIContext.DefaultContext.DossierId, visaPeriodeUiEnregistre.PeriodeId);
		            if (e.EntityView.CheckBusinessResult(futurPerioAvecVisa))
		            {
		                // An existing PerioVisa is reused. A period without one gets a new NonVise
		                // record for this dossier and period.
		                PerioVisa perioVisa = futurPerioAvecVisa.Value.PerioVisa ?? new PerioVisa
		                {
		                    DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
		                    PeriodeId = visaPeriodeUiEnregistre.PeriodeId,
		                    EtatVisaId = EtatVisa.NonVise
		                };


                        // PeriodeRules.VisaAEnregistrer builds the record to write from the
                        // current visa, the requested state and the login of the signed-in user.
                        PerioVisa visaEcrit = PeriodeRules.VisaAEnregistrer(perioVisa, visaPeriodeUiEnregistre.EstVise, ClientContext.Current.AuthenticatedUser.Login);
		                
		                // The visa and the comment are saved in one service call. The cache,
		                // interop and row updates below run only when it succeeds.
		                BusinessResult resultatEnregistrement = ServiceProviderHelper<IPeriodeService>.Instance.EnregistrerVisaEtCommentairePeriode(visaEcrit, visaPeriodeUiEnregistre.Commentaire);

		                if (e.EntityView.CheckBusinessResult(resultatEnregistrement))
		                {
		                    //On met à jour la période
		                    Periode periode = futurPerioAvecVisa.Value;
		                    // The cached period gets the written visa, so later reads through
		                    // PeriodeDataProvider see it without another load.
		                    periode.PerioVisa = visaEcrit;
		                    e.EntityView.InstanceFor<PeriodeDataProvider>().ModifierPeriodeDansCache(periode);

		                    // The using block disposes the sender after the single interop call,
		                    // on either branch.
		                    using (ExercicesInteropServiceSender interopServiceSender = new ExercicesInteropServiceSender())
		                    {
		                        //On met à jour les informations de viser dans la table exercice
		                        
		                        if (visaPeriodeUiEnregistre.EstVise)
		                        {
		                            // Placing a visa sends the pose date and user. DtPoseVisa must
		                            // hold a value here, since .Value is read.
		                            e.EntityView.CheckBusinessResult(interopServiceSender.MettreAjourInfosVisaExercice(e.EntityView.CurrentItems.CurrentItem.Exercice.Code.Value, ExercicesInteropServiceSender.ActionVisaValue.PoserLeVisa, visaEcrit.DtPoseVisa.Value, visaEcrit.UtilisateurPoseVisa));
		                        }
		                        else
		                        {
		                            // Removing a visa sends the withdrawal date and user.
		                            // DtRetraitVisa must hold a value, for the same reason.
		                            e.EntityView.CheckBusinessResult(interopServiceSender.MettreAjourInfosVisaExercice(e.EntityView.CurrentItems.CurrentItem.Exercice.Code.Value, ExercicesInteropServiceSender.ActionVisaValue.RetirerLeVisa, visaEcrit.DtRetraitVisa.Value, visaEcrit.UtilisateurRetraitVisa));
		                        }
                            }
		                    
                            //Mise à jour de la récapitulation des visa
		                    e.EntityView.CurrentItems.CurrentItem.SetValueWithoutEdit(ConsultationExerciceView.EstVisaProperty, visaPeriodeUiEnregistre.EstVise);
		                    // The row's visa state, comment and formatted visa line are set in
		                    // place, so the list shows them without a reload.
		                    e.EntityView.CurrentItems.CurrentItem.SetValueWithoutEdit(ConsultationExerciceView.CommentaireProperty, visaPeriodeUiEnregistre.Commentaire);
		                    // RevisionsRules.FormaterLigneVisa builds the display line from the
		                    // state plus both pose and withdrawal data.
		                    e.EntityView.CurrentItems.CurrentItem.SetValueWithoutEdit(ConsultationExerciceView.InfoVisaProperty, RevisionsRules.FormaterLigneVisa(visaEcrit.EtatVisaId, visaEcrit.DtPoseVisa,
		                        visaEcrit.UtilisateurPoseVisa, visaEcrit.DtRetraitVisa, visaEcrit.UtilisateurRetraitVisa));

                            //On envoie une notification à isarevise ou collaboratif pour qu'il recharge la periode
                            e.EntityView.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.Periode);
		                    // A Periode message is queued and then sent, in that order.
		                    // EnvoyerMessages sends what AjouterMessageAEnvoyer queued.
		                    e.EntityView.NotificationManager.EnvoyerMessages();
		                    
		                    // Refreshes the module after the row values have been set.
		                    e.EntityView.Refresh();
		                    
		                    // Requested last, after the save, the notification and the refresh.
		                    EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif();
		                }
		            }
		        }
		    }
		}

		/// <summary>
		/// Gets the Reporter Valeurs command.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public ViewCommand ReporterValeursCommand {
			get { return GetValue(ReporterValeursCommandProperty); }
		}

		/// <summary>
		/// On vérifie si le bouton est actif
		/// </summary>
		private static void ReporterValeursCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationExercicesModule> e)
		{
			// Enabled only when the selected exercice is Ouvert, more than one row is Ouvert, and
			// ExerciceRules finds a next exercice after the selected one. For example, with rows
			// A, B and C, where only B and C are open, selecting B is allowed if B has a following
			// exercice. Selecting C when it has none is not.
			if (
				e.EntityView.CurrentItems.CurrentItem != null
				&& e.EntityView.CurrentItems.CurrentItem.Exercice.EtatExerciceId == Periodes.Enumerations.EtatExercice.Ouvert
				)
			{
				// On en peut lancer la commande de réportement que si il y a plus d'un exercice
				if (e.EntityView.CurrentItems.Count(exo => exo.Exercice.EtatExerciceId == Periodes.Enumerations.EtatExercice.Ouvert) > 1)
				{
					// The list passed to the rule holds every row's exercice, closed ones
					// included, not only the open ones.
					List<Exercice> listeExercices = e.EntityView.CurrentItems.Select(exo => exo.Exercice.Entity).ToList();

					//Seul l'exercice le plus ancien ne contient pas d'article de réportement
					if (ExerciceRules.ObtenirExerciceSuivant(listeExercices, e.EntityView.CurrentItems.CurrentItem.Exercice.Id) != null)
					{
						e.CanExecute = true;
						return;
					}
				}
			}
				
			e.CanExecute = false;
		}

		private static void ReporterValeursCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e)
		{
		
			// The form receives only the dossier id and the selected exercice id. Its result is
			// not read here.
			UIFormProxy<ReportValeursFormProxy>.Instance.ShowDialog(new ParametreReportValeurs { DossierId = e.EntityView.DossierId, ExerciceId = e.EntityView.CurrentItems.CurrentItem.Exercice.Id }, Windows.Host.DialogHostButton.OK | Windows.Host.DialogHostButton.Cancel);
		}

		/// <summary>
		/// Gets the Cloture command.
		/// </summary>
		public ViewCommand ClotureCommand {
			get { return GetValue(ClotureCommandProperty); }
		}
		
		private static void ClotureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e) {
			// The current form is closed before the closing form is opened.
			UIManager.Instance.CurrentForm.Close();
			// e.Parameter must unbox to TypeCloture. A null parameter or a value of another type
			// throws at this cast.
			UIFormProxy<ClotureExerciceFormProxy>.Instance.ShowClotureExercice((Periodes.Enumerations.TypeCloture)e.Parameter);
		}

		/// <summary>
		/// Gets the Modifier Exercice command.
		/// </summary>
		public ViewCommand ModifierExerciceCommand {
			get { return GetValue(ModifierExerciceCommandProperty); }
		}
		
		private static void ModifierExerciceCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationExercicesModule> e) {
			// Enabled whenever a row is selected, whatever its state.
			if (e.EntityView.CurrentItems.CurrentItem != null) {
				e.CanExecute = true;
				return;
			}
			e.CanExecute = false;
		}
		
		private static void ModifierExerciceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e) {
			//si on est en mode non-contexte, on empêche la modif d'exercice si il y a d'autres onglets ouverts
			if (UIManager.DefaultPresenter.Count > 1)
			{
				// Refused while the default presenter holds more than one item. The warning is
				// shown and the command stops before any dialog opens.
				DialogBox.Warning(RESX + ".MsgAvertissementFermerAutresOnglets");
				return;
			}
			
			Exercice exercice = e.EntityView.CurrentItems.CurrentItem.Entity.Exercice;
				
			// The selected row's NbEcritures is passed along with the exercice for the
			// modification dialog.
			Exercice exoModifie = UIFormProxy<ModificationExerciceFormProxy>.Instance.AfficherModale(exercice, e.EntityView.CurrentItems.CurrentItem.Entity.NbEcritures);
			// A null return means no change. Caches and the list are then left alone.
			if(exoModifie != null)
			{
				// The same three caches as after a deletion are cleared, but the TVA provider is
				// not, unlike the creation commands.
				e.EntityView.InstanceFor<ExerciceDataProvider>().InvaliderCache();
				e.EntityView.InstanceFor<PeriodeDataProvider>().InvaliderCachePeriode();
				e.EntityView.InstanceFor<PeriodeTravailDataProvider>().ViderCache();
				
				e.EntityView.Manager.LoadExecutedDefault(sender);

				// Runs after the reload, because a modification can change the data shown for the
				// default exercice.
				ChoixEntreeDossierHelper.MettreAjourInfosExerciceDefaut();
			}
		}

		/// <summary>
		/// Gets the Creer Exercice Anterieur command.
		/// </summary>
		public ViewCommand CreerExerciceAnterieurCommand {
			get { return GetValue(CreerExerciceAnterieurCommandProperty); }
		}
		
		private static void CreerExerciceAnterieurCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e) {
			BusinessResult resultat = new BusinessResult();
			// The selected exercice's own DossierId is used for every load below, rather than the
			// context dossier id.
			Exercice exoSelectionne = e.EntityView.CurrentItems.CurrentItem.Entity.Exercice;
			
			BusinessResult<Dossier> resultatDossier = e.EntityView.InstanceFor<DossierDataProvider>().ChargerDossierCourant(exoSelectionne.DossierId);
			resultat.Merge(resultatDossier);

			// The rest runs only when the dossier loads with a value.
			if (resultat.IsSuccess && resultatDossier.Value != null) {

				// Unlike CreerExercice, the rule check uses a fresh list from
				// ExerciceDataProvider, not the rows on screen.
				BusinessResult<List<Exercice>> resultatListeExo = e.EntityView.InstanceFor<ExerciceDataProvider>().ChargerListeExercice(exoSelectionne.DossierId);
				resultat.Merge(resultatListeExo);
				
				// A null or empty list ends the command with a successful result, so nothing is
				// reported.
				if (resultat.IsSuccess && !resultatListeExo.Value.IsNullOrEmpty()) {
					
					// Journals are filtered by the selected exercice, which the rule check below
					// receives.
					JournalQueryFilter journalFilter = new JournalQueryFilter() { DossierId = exoSelectionne.DossierId, ExerciceId = exoSelectionne.Id };
					BusinessResult<IEnumerable<Journal>> resultatListeJournaux  =e.EntityView.InstanceFor<JournalDataProvider>().ObtenirListeJournauxFiltree(journalFilter);
					resultat.Merge(resultatListeJournaux);

					if (resultat.IsSuccess) {
						//Vérification du nombre d'exercices et de leur code
						resultat.Merge(ExerciceRules.EstPossibleCreerExerciceAnterieur(resultatDossier.Value, exoSelectionne, resultatListeExo.Value, resultatListeJournaux.Value));
						// The dialog opens only when
						// ExerciceRules.EstPossibleCreerExerciceAnterieur accepts the dossier, the
						// selected exercice, the list and the journals.
						if (resultat.IsSuccess) {
							// A null return means the dialog was not confirmed, and nothing is
							// changed.
							Exercice nouvelExoParDefaut = UIFormProxy<CreationExerciceAnterieurFormProxy>.Instance.AfficherModale(exoSelectionne);
							
							//Si on a cliqué sur OK
							if(nouvelExoParDefaut != null)
							{
								// The exercice returned by the dialog becomes the default through
								// the same confirmation flow as the default command.
								resultat.Merge(e.EntityView.ChoisirExerciceParDefaut(nouvelExoParDefaut));

								if (resultat.IsSuccess)
								{
									// Unlike CreerExercice, cache clearing and the reload both
									// happen only when the default change succeeded.
									e.EntityView.InstanceFor<ExerciceDataProvider>().InvaliderCache();
									e.EntityView.InstanceFor<PeriodeDataProvider>().InvaliderCachePeriode();
									e.EntityView.InstanceFor<PeriodeTravailDataProvider>().ViderCache();
									e.EntityView.InstanceFor<TVADataProvider>().Clear();
									e.EntityView.Manager.LoadExecutedDefault(sender);
								}
							}
						}
					}
				}
			}
			// Reports the merged result from whichever steps ran.
			e.EntityView.CheckBusinessResult(resultat);
		}
		
		/// <summary>
		/// Gets the Supprimer Exercice command.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public ViewCommand SupprimerExerciceCommand {
			get { return GetValue(SupprimerExerciceCommandProperty); }
		}
		
		private static void SupprimerExerciceCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationExercicesModule> e) {
			// Enabled only when the selected row is the last one in CurrentItems, which is the
			// latest start date under the ascending sort. For example, with rows A, B and C, only
			// C can be deleted. An empty list gives a null CurrentItem, so the index Count - 1 is
			// never read.
			e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems[e.EntityView.CurrentItems.Count - 1] == e.EntityView.CurrentItems.CurrentItem;
		}
		
		private static void SupprimerExerciceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationExercicesModule> e) {
			ExerciceView exercice = e.EntityView.CurrentItems.CurrentItem.Exercice;
			// Asks Yes/No with No as the default, showing the code and both dates. Any answer
			// other than Yes leaves everything unchanged.
			if (DialogBox.ShowMessage(RESX + ".ConfirmationSuppressionExercice", MessageBoxButton.YesNo, MessageBoxResult.No, exercice.CodeAlpha, exercice.DtDeb.ToShortDateString(), exercice.DtFin.ToShortDateString()) == MessageBoxResult.Yes)
			{
				// The deletion reports its own result. The cache clearing and reload below run on
				// success or failure alike.
				e.EntityView.SupprimerDernierExerciceActif(exercice.Entity);
				e.EntityView.InstanceFor<ExerciceDataProvider>().InvaliderCache();
				e.EntityView.InstanceFor<PeriodeDataProvider>().InvaliderCachePeriode();
				e.EntityView.InstanceFor<PeriodeTravailDataProvider>().ViderCache();
				e.EntityView.Manager.LoadExecutedDefault(sender);
			}
		}

		private void SupprimerDernierExerciceActif(Exercice exercice)
        {
            // Collects the report-initialisation, deletion and finalisation results, so one check
            // covers all three.
            BusinessResult resultat = new BusinessResult();

		    //Afficher le temoin d'attente
            Wait.ShowWaitStatus();

            //Initialiser le rapport de traitement
		    GestionnaireRapportSuppressionDernierExerciceActif gestionnaireRapport = new GestionnaireRapportSuppressionDernierExerciceActif();
		    // The report must exist before deletion, because its Guid is passed to the deletion
		    // service.
		    BusinessResult<Guid> resultatInitialisationRapport = gestionnaireRapport.InitialiserRapport(exercice);
		    resultat.Merge(resultatInitialisationRapport);
		    // If the report cannot be initialised, nothing is deleted.
		    if (!CheckBusinessResult(resultat))
		    {
		        return;
		    }

            //Supprimer le dernier exercice actif
		    BusinessResult resultatSuppressionExercice = ExerciceServiceManager.SupprimerDernierExerciceActif(exercice, resultatInitialisationRapport.Value);
            // The report is finalised with the deletion result even when deletion failed, and that
            // outcome is merged before the final check.
            resultat.Merge(resultatSuppressionExercice);

            //Ajout du rapport créé au résultat métier
            resultat.Merge(gestionnaireRapport.FinaliserRapport(resultatSuppressionExercice));
            
            //Afficher le résultat du rapport de traitement
            if (CheckBusinessResult(resultat))
            {
                // The treatment report is shown only when the merged result passes.
                TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters { TreatmentReport = gestionnaireRapport.TreatmentReport });
            }
        }

		/// <summary>
		/// Vérifie les droits pour poser un visa. Si l'utilisateur n'a pas les droits, on retourne un business result non OK
		/// </summary>
		/// <param name="consultationCourante"></param>
		/// <returns></returns>
		private static BusinessResult VerifierDroitPoseVisa(ConsultationExerciceView consultationCourante)
		{
			// Each step runs only while every earlier merged result succeeded, so the first
			// failure stops the chain. The result is returned unchecked for the caller to handle.
			BusinessResult resultat = new BusinessResult();
            // The selected row must carry a PeriodeId, since .Value is read.
            BusinessResult<ProgTrvPerio> resultatProgTrvPerio = ServiceProviderHelper<IRevisionService>.Instance.ChargerProgTrvPerioCycle(EntreeComptaUIContext.DefaultContext.DossierId, consultationCourante.PeriodeId.Value);
			resultat.Merge(resultatProgTrvPerio);

			if (resultat.IsSuccess)
			{
				// The contract check uses the exercice end date, which must hold a value. The same
				// applies to the loan check below.
				BusinessResult<bool> resultEstBlocageContrat = EstPresentEtViseModuleContrat(consultationCourante.Exercice.DtFin.Value);
				resultat.Merge(resultEstBlocageContrat);
                
				if (resultat.IsSuccess)
				{
					BusinessResult<bool> resultEstBlocageEmprunt = EstPresentEtViseModuleEmprunt(consultationCourante.Exercice.DtFin.Value);
                    resultat.Merge(resultEstBlocageEmprunt);

                    if (resultat.IsSuccess)
                    {
                        //Recup parametre REV.SIMPLVISAEXO
                        BusinessResult<CParac> resultatCparac = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("REV.SIMPLVISAEXO");
                        // The parameter is looked up by its code. A failed lookup stops the chain,
                        // but a missing record only leaves the flag false.
                        resultat.Merge(resultatCparac);

                        if (resultat.IsSuccess)
                        {
                            // Stays false when the parameter record is null or its Vn1 has no
                            // value.
                            bool estVisaSimple = false;
                            //Recup si Visa SImple exo est true ou false
                            if (resultatCparac.Value != null)
                            {
                                if (resultatCparac.Value.Vn1.HasValue)
                                {
                                    // Convert.ToBoolean with the current culture turns the stored
                                    // value into the flag.
                                    estVisaSimple = Convert.ToBoolean(resultatCparac.Value.Vn1, CultureInfo.CurrentCulture);
                                }
                            }

                            // Vérifions si l'utilisateur à le droit d'effectuer cette action avec le compte paramétré, le module de contrat et le module d'emprunt
                            BusinessResult resultatDroitModifVisa = PeriodeRules.DroitModificationVisaIsarevise(resultatProgTrvPerio.Value, estVisaSimple, consultationCourante.Exercice.EtatExerciceId, resultEstBlocageEmprunt.Value, resultEstBlocageContrat.Value);
                            // PeriodeRules.DroitModificationVisaIsarevise decides from the cycle
                            // data, the flag, the exercice state and both module blocking flags,
                            // which are read only here, after every step succeeded.
                            resultat.Merge(resultatDroitModifVisa);
                        }
                    }
				}
			}
			return resultat;
		}

        /// <summary>
        /// Le module contrat est-il présent et visé?
        /// </summary>
        /// <example>si il n'y a pas le module contrat ou si il est non visé on retourne vrai car on peut quand même effectuer l'opération de viser l'exercie</example>
        /// <returns></returns>
        private static BusinessResult<bool> EstPresentEtViseModuleContrat(DateTime dateFinExercice)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            BusinessResult resultatService;
            VisaModule visModule = ServiceProviderHelper<IVisaContratService>.Instance.ChargerVisaModuleContrat(dateFinExercice, EntreeComptaUIContext.DefaultContext.DossierId, out resultatService);
            // The service outcome goes into the result, but Value is still computed from whatever
            // the service returned. The caller reads Value only after a successful merge.
            resultat.Merge(resultatService);

            // VisaRules.VerifierVisaModulePose produces the boolean from the loaded VisaModule.
            resultat.Value = VisaRules.VerifierVisaModulePose(visModule);
            

            return resultat;
        }


        /// <summary>
        /// Le module emprunt est-il présent et visé?
        /// </summary>
        /// <example>si il n'y a pas le module emprunt ou si il est non visé on retourne vrai car on peut quand même effectuer l'opération de viser l'exercice</example>
        /// <returns></returns>
        private static BusinessResult<bool> EstPresentEtViseModuleEmprunt(DateTime dateFinExercice)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            BusinessResult resultatService;
            VisaModule visModule = ServiceProviderHelper<IVisaEmpruntService>.Instance.ChargerVisaModuleEmprunt(dateFinExercice, EntreeComptaUIContext.DefaultContext.DossierId, out resultatService);
            // Same pattern as the contract check, using the loan service.
            resultat.Merge(resultatService);

            // The caller reads this value only after every step of the chain succeeded.
            resultat.Value = VisaRules.VerifierVisaModulePose(visModule);
            

            return resultat;
        }

		private ParametreVerrouillageMouvementsEtValidationEcritures InitialiserVerrouillageMouvementsOuValidationEcritures()
		{
			// Fallback holding only the dossier id, returned when the exercice list cannot be
			// loaded.
			ParametreVerrouillageMouvementsEtValidationEcritures parametresComp = new ParametreVerrouillageMouvementsEtValidationEcritures
			{
				DossierId = EntreeComptaUIContext.DefaultContext.DossierId 
			};
			
			BusinessResult<List<Exercice>> resultat = InstanceFor<ExerciceDataProvider>().ChargerListeExercice(EntreeComptaUIContext.DefaultContext.DossierId);
			// A failed or null load keeps the fallback, and the form is still opened with it.
			if (CheckBusinessResult(resultat) && resultat.Value != null)
			{
				// Built by ExerciceUIRules from the loaded list and the selected exercice id, so a
				// current row is required when the load succeeds.
				parametresComp = ExerciceUIRules.InitialiserVerrouillageMouvementsOuValidationEcritures(EntreeComptaUIContext.DefaultContext.DossierId, CurrentItems.CurrentItem.Exercice.Id, resultat.Value);
			}

			return parametresComp;
		}

	    private VisaPeriodeUI InitialiserVisaPeriode()
	    {
	        // The dialog input comes from the selected row. A null EstVisa becomes false, and
	        // PeriodeId must hold a value.
	        return new VisaPeriodeUI
	        {
	            Commentaire = CurrentItems.CurrentItem.Commentaire,
	            EstPeriodeStandard = true,
                EstVise = CurrentItems.CurrentItem.EstVisa.GetValueOrDefault(),
                PeriodeId = CurrentItems.CurrentItem.PeriodeId.Value,
                LibelleExercice = CurrentItems.CurrentItem.Exercice.Entity.CodeAlpha
	        };
	    }

		private BusinessResult ChoisirExerciceParDefaut(Exercice exerciceParDefaut)
        {
			BusinessResult resultat = new BusinessResult();

			//Demande confirmation
			string message = string.Empty;
			// The message body is the same in both cases. Only the closing resource differs,
			// depending on whether interop is allowed.
			if (ApplicationHelper.EstInteropAutorise)
			{
				message = ApplicationResources.Instance.GetString(RESX + ".ConfirmExerciceParDefautDebut") + " " + exerciceParDefaut.CodeAlpha + " " + ApplicationResources.Instance.GetString(RESX + ".ConfirmExerciceParDefautFin");
			}
			else
			{
				message = ApplicationResources.Instance.GetString(RESX + ".ConfirmExerciceParDefautDebut") + " " + exerciceParDefaut.CodeAlpha + " " + ApplicationResources.Instance.GetString(RESX + ".ConfirmExerciceParDefautFinIndivFAH");
			}
			// Yes is the default. Answering No does not cancel: the service is still called, with
			// false as its last argument.
			MessageBoxResult result = DialogBox.ShowMessage(message, MessageBoxButton.YesNo, MessageBoxResult.Yes);
            
            // The wait status is shown before the service call, after the confirmation is
            // answered.
            Wait.ShowWaitStatus();

            // Appel service
            resultat.Merge(ExerciceServiceManager.ModifierExerciceParDefaut(this, exerciceParDefaut.DossierId, exerciceParDefaut, result == MessageBoxResult.Yes));

            // On success the menu dates are updated, the cached default exercice in
            // ContextDossierCourant is invalidated, and the row flags are adjusted.
            if (resultat.IsSuccess)
            {
            	// Mise à jour info générale
            	InfosDiversesMenu.Instance.DatesExo = exerciceParDefaut.DtDeb.ToShortDateString() + " - " + exerciceParDefaut.DtFin.ToShortDateString();
            	
	            //On invalide les modes en cache pour que le changement d'exercice par défaut soit prise en compte en cours de session
	            InstanceFor<ContextDossierCourant>().InvaliderExerciceParDefaut();
	            
                // On met à jour le champ en cache
                foreach (ConsultationExerciceView exo in CurrentItems)
                {
                    // Rows are matched by Id with IsEqual. The matching row is flagged true, any
                    // other flagged row is cleared, and the rest are left untouched. If the new
                    // default is not among the rows, the loop only clears the old flag.
                    if (exo.Exercice.Id.IsEqual(exerciceParDefaut.Id))
                    {
                        exo.SetValueWithoutEdit(ConsultationExerciceView.EstExerciceParDefautProperty, true);
                    }
                    else if(exo.EstExerciceParDefaut.GetValueOrDefault())
                    {
                        exo.SetValueWithoutEdit(ConsultationExerciceView.EstExerciceParDefautProperty, false);
                    }
                }
            }
			// Returned to the caller, which checks it or merges it into its own result.
			return resultat;
        }
	}
}
