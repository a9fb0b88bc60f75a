/*
 * Drives a filtered list screen over treatment reports: the user edits a filter, the module counts
 * matching reports on the server, asks for confirmation above 500, then streams, deserializes and
 * loads them as rows. Filter property changes only raise an information banner; the list is
 * reloaded when the filter is applied or the manager's load runs, and both go through
 * ChargerConsultation. Rows can be opened in a detail dialog or deleted by selection, and old
 * reports can be purged by age according to a per-machine delay preference, which writes its own
 * treatment report. Static state (client cache, Coprofi type ids, a column dictionary) is filled
 * once in the static constructor and shared by all instances.
 */
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Reporting.Windows;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using ISModeFonctionCompta = Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxResult = System.Windows.MessageBoxResult;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
	/// <summary>
	/// J'encapsule l'utilisation du module de consultation des rapports de traitement
	/// </summary>
	public class ConsultationRapportTraitementModule : CFGIPListAvecFiltreModule<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView>, IContexteInitialiseur<ContexteConsultationRapportTraitement>
	{
		#region Champs statiques
		/// <summary>
		/// Client list shared by every instance; it is filled block by block in Prestataire mode
		/// only and handed to the row builder, so in other modes it stays null.
		/// </summary>
		private static List<ClientV1> _listeClient;
		/// <summary>
		/// Maps six multi-dossier column names to false; created and filled once by the static
		/// constructor.
		/// </summary>
		private static Dictionary<string, bool> _ColonnesDataGridRapportsMultiDossier;
		/// <summary>
		/// Numeric ids of the Coprofi treatment types, loaded once. They mark reports whose comment
		/// is streamed separately on display and whose deletion also goes through the delivery
		/// service.
		/// </summary>
		private static List<int> _listeTreatmentTypeIdCoprofi;
		#endregion

		#region ctors
		#region private readonly int _nbMaxRapportsACharger = 500;
		/// <summary>
		/// Le nomvre maximum de rapport que l'on souhaite charger. Au delà, l'utilisateur devra affiner son filtre
		/// </summary>
		private readonly int _nbMaxRapportsACharger = 500;
		#endregion

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ConsultationRapportTraitementModule"/>.
		/// </summary>
		public ConsultationRapportTraitementModule()
		{
			// Subscribes this instance to filter property changes, view and lookup initialization
			// and the manager's load, so the banner, the defaults and the loading all react from
			// construction on.
			CablerEvenements();
		}
		#endregion

		#region static ctor
		/// <summary>
		/// Toutes les initialisations "one shot" (avant la première auto-initialisation du module
		/// </summary>
		static ConsultationRapportTraitementModule()
		{
            // Set to null so that ChargerCacheClients, which loads only when the field is null,
            // sees an empty cache.
            _listeClient = null;

            // Must exist before RemplirDictionnaireColonnesMultiDossier adds to it two lines
            // below.
            _ColonnesDataGridRapportsMultiDossier = new Dictionary<string, bool>();

            // Read once per application domain, as the static constructor runs only once.
            _listeTreatmentTypeIdCoprofi = ConsultationRapportTraitementUIRules.ObtenirListeIdTypeTraitementCoprofi();

            // Runs only here; Dictionary.Add throws on a key already present, so a second call
            // would throw.
            RemplirDictionnaireColonnesMultiDossier();

            // Clients are needed only in Prestataire mode; in any other mode the cache stays null
            // for every instance.
            if (ApplicationHelper.ModeFonctionnement == ISModeFonctionCompta.Prestataire)
			{
				ChargerCacheClients();
			}


		}
		#endregion

		#region void GroupeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, string> e)
		/// <summary>
		/// A group edit only flags the filter as changed; the rows themselves are refreshed later,
		/// when the filter is applied.
		/// </summary>
		private void GroupeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, string> e)
		{
			AfficherNotificationFiltreEnModification();
		}
		#endregion

		#region private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
		/// <summary>
		/// The manager's load reloads the rows with the current filter, the same path
		/// AppliquerFiltre takes.
		/// </summary>
		private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
		{
			ChargerConsultation();
		}
		#endregion

		#region private void FiltreConsultationRapportTraitementUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView> e)
		/// <summary>
		/// Gives a new filter view its defaults: period, multi-dossier flag, states, treatment
		/// types for the scope, and the visibility and labels of the group, site and sector
		/// criteria.
		/// </summary>
		private void FiltreConsultationRapportTraitementUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView> e)
		{
			// On SetValues the view is being filled from existing values, so the defaults below
			// must not overwrite them.
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}
			// The default period runs from one month before today up to today; AddMonths clamps
			// the day, so opening on the 31st after a 30-day month starts on the 30th.
			e.EntityView.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.DateDebutProperty, DateTime.Today.AddMonths(-1));
			e.EntityView.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.DateFinProperty, DateTime.Today);
			// Copies the module's multi-dossier flag into the filter so the filter rules and the
			// type lookup below can rely on it.
			e.EntityView.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.EstConsultationMultiDossierProperty, this.EstConsultationMultiDossier);
			// The default state selection is every state except the Tous value, as returned by the
			// rules class.
			e.EntityView.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.ListeEtatTraitementProperty, ConsultationRapportTraitementUIRules.ListeEtatTraitementSaufValeurTous());

			//On charge tous les types avec le code dossier présent dans le filtre
			TypeTraitementLookupParams param = new TypeTraitementLookupParams();
			// Only an explicit false restricts the types to the open dossier's code; true or null
			// leaves CodeDossier unset, so types from all dossiers are loaded.
			if (e.EntityView.EstConsultationMultiDossier.HasValue && !e.EntityView.EstConsultationMultiDossier.Value)
			{
				param.CodeDossier = EntreeComptaUIContext.DefaultContext.CodeDossier;
			}
			// Loaded from the service each time a filter view initializes; when it fails,
			// CheckBusinessResult handles the result and the view's type list is left unset.
			BusinessResult<List<EnumTreatmentType>> businessResult = ServiceProviderHelper<IRapportTraitementsService>.Instance.ChargerListeTypeTraitement(param);
			if (e.EntityView.CheckBusinessResult(businessResult))
			{
				e.EntityView.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.ListeTypeTraitementProperty, businessResult.Value);
			}

			// The group, site and sector criteria exist only in Prestataire mode; every other path
			// below hides them.
			if (ApplicationHelper.ModeFonctionnement == ISModeFonctionCompta.Prestataire)
			{
				// Classification settings come from the external parameters service and are
				// wrapped into a BusinessResult so that the view's usual check can report a
				// failure.
				BusinessResult<ParametresClassificationsV1> r = BusinessResultHelper.CreateFrom<ParametresClassificationsV1>(ServiceProvider.Instance.GetService<IParametresServiceV1>().LireParametresClassifications(ExternalServicesHelper.ExternalContextV1), COSimpleBusinessResultV2.Erreur);
				e.EntityView.CheckBusinessResult(r);
				if (r.IsSuccess)
				{
					// Update makes a criterion visible and editable. Each criterion follows its
					// own visibility flag and gets the label configured for it.
					e.EntityView.VisibiliteGroupe = (r.Value.GroupeVisible) ? RightType.Update : RightType.Hidden;
					e.EntityView.VisibiliteSite = (r.Value.SiteVisible) ? RightType.Update : RightType.Hidden;
					e.EntityView.VisibiliteSecteur = (r.Value.SecteurVisible) ? RightType.Update : RightType.Hidden;

					e.EntityView.LibelleGroupe = r.Value.GroupeLibelle;
					e.EntityView.LibelleSite = r.Value.SiteLibelle;
					e.EntityView.LibelleSecteur = r.Value.SecteurLibelle;
				}
				else
				{
					// When the settings can't be read, all three criteria are hidden instead of
					// being shown without labels.
					e.EntityView.VisibiliteGroupe = RightType.Hidden;
					e.EntityView.VisibiliteSite = RightType.Hidden;
					e.EntityView.VisibiliteSecteur = RightType.Hidden;
				}
			}
			else
			{
				e.EntityView.VisibiliteGroupe = RightType.Hidden;
				e.EntityView.VisibiliteSite = RightType.Hidden;
				e.EntityView.VisibiliteSecteur = RightType.Hidden;
			}

		}
		#endregion
		#region private void ConsultationRapportTraitementUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView> e)
		/// <summary>
		/// Row views copy the module's multi-dossier flag, except when they are being filled from
		/// existing values.
		/// </summary>
		private void ConsultationRapportTraitementUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}

			e.EntityView.EstConsultationMultiDossier = this.EstConsultationMultiDossier;
		}
		#endregion

		#region private void ListeEtatTraitementProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<EtatTraitement> e)
		private void ListeEtatTraitementProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<EtatTraitement> e)
		{
			AfficherNotificationFiltreEnModification();
		}
		#endregion

		#region private void ListeTypeTraitementProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<EnumTreatmentType> e)
		private void ListeTypeTraitementProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<EnumTreatmentType> e)
		{
			AfficherNotificationFiltreEnModification();
		}
		#endregion

		#region private void CollaborateurResponsableProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, Guid> e)
		private void CollaborateurResponsableProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, Guid> e)
		{
			AfficherNotificationFiltreEnModification();
		}
		#endregion

		#region private void CollaborateurResponsableProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, string> e)
		private void CollaborateurResponsableProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, string> e)
		{
			AfficherNotificationFiltreEnModification();
		}
		#endregion
		#region private void CodeDossierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, string> e)
		/// <summary>
		/// Reloads the type list whenever the dossier code changes, since the available types
		/// depend on it. In multi-dossier mode a non-blank code, trimmed, restricts the list (" D01
		/// " becomes "D01"); a blank code, or single-dossier mode, loads with no code.
		/// </summary>
		private void CodeDossierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, string> e)
		{
			TypeTraitementLookupParams param = new TypeTraitementLookupParams();
			if (e.EntityView.EstConsultationMultiDossier.HasValue && e.EntityView.EstConsultationMultiDossier.Value && !string.IsNullOrWhiteSpace(e.CurrentValue))
			{
				param.CodeDossier = e.CurrentValue.Trim();
			}
			BusinessResult<List<EnumTreatmentType>> businessResult = ServiceProviderHelper<IRapportTraitementsService>.Instance.ChargerListeTypeTraitement(param);
			// Replaces the filter's type list through the normal setter, not SetValueWithoutEdit
			// as at initialization; the banner is raised whether or not the load succeeded.
			if (e.EntityView.CheckBusinessResult(businessResult))
			{
				e.EntityView.ListeTypeTraitement = businessResult.Value;
			}

			AfficherNotificationFiltreEnModification();
		}
		#endregion
		#region private void DateFinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, DateTime?> e)
		private void DateFinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, DateTime?> e)
		{
			AfficherNotificationFiltreEnModification();
		}
		#endregion
		#region private void DateDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, DateTime?> e)
		private void DateDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, DateTime?> e)
		{
			AfficherNotificationFiltreEnModification();
		}
		#endregion
		#region private void SecteurProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, string> e)
		private void SecteurProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, string> e)
		{
			AfficherNotificationFiltreEnModification();
		}
		#endregion

		#region private void LookupFiltreTypeTraitement_Initialized(object sender, InitializeLookupModuleEventArgs<TypeTraitementLookupParams> e)
		/// <summary>
		/// Each time the type lookup opens, it is restricted to the dossier code currently in the
		/// filter.
		/// </summary>
		private void LookupFiltreTypeTraitement_Initialized(object sender, InitializeLookupModuleEventArgs<TypeTraitementLookupParams> e)
		{
			e.Params.CodeDossier = this.Filtres.CodeDossier;
		}
		#endregion

		#region private void LookupFiltreEtatTraitement_Initialized(object sender, InitializeLookupModuleEventArgs<EtatTraitementLookupParams> e)
		private void LookupFiltreEtatTraitement_Initialized(object sender, InitializeLookupModuleEventArgs<EtatTraitementLookupParams> e)
		{
			// The state lookup opens with FiltrerValeurTous set, in line with the default state
			// list built without the Tous value.
			e.Params.FiltrerValeurTous = true;
		}
		#endregion

		#region ContexteConsultation
		#region EstConsultationMultiDossier
		/// <summary>
		/// Obtient ou définit EstConsultationMultiDossier.
		/// </summary>
		public bool EstConsultationMultiDossier
		{
			// Backed by the view property store, so properties declared DependOn it, such as
			// DroitMultiDossier, follow its changes.
			get { return (bool)GetValue(EstConsultationMultiDossierProperty); }
			set { SetValue(EstConsultationMultiDossierProperty, value); }
		}

		/// <summary>
		/// Description technique de la propriété : EstConsultationMultiDossierProperty.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationRapportTraitementModule, bool> EstConsultationMultiDossierProperty = new ViewValueProperty<ConsultationRapportTraitementModule, bool>("EstConsultationMultiDossier");
		#endregion
		#endregion

		#region DroitMultiDossier
		/// <summary>
		/// Obtient ou définit le droit multi dossier.
		/// </summary>
		[DependOn("EstConsultationMultiDossier")]
		public RightType DroitMultiDossier
		{
			// Derived from EstConsultationMultiDossier alone: ReadOnly in multi-dossier mode,
			// Hidden otherwise.
			get { return (EstConsultationMultiDossier ? RightType.ReadOnly : RightType.Hidden); }
			set { SetValue(DroitMultiDossierProperty, value); }
		}

		/// <summary>
		/// Description technique de la propriété : DroitMultiDossierProperty.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationRapportTraitementModule, RightType> DroitMultiDossierProperty = new ViewValueProperty<ConsultationRapportTraitementModule, RightType>("DroitMultiDossier");
		#endregion

		#region Visibilité des données Multi-dossier
		/// <summary>
		/// Obtient ou initialise
		/// </summary>
		[DependOn("EstConsultationMultiDossier")]
		public Visibility VisibiliteDonneesMultiDossier
		{
			get
			{
				// Hidden rather than Collapsed, so the multi-dossier fields keep their layout
				// space in single-dossier mode.
				if (EstConsultationMultiDossier == false) { return Visibility.Hidden; }

				return Visibility.Visible;
			}
			set { SetValue(VisibiliteDonneesMultiDossierProperty, value); }
		}

		/// <summary>
		/// Description technique de la propriété VisibiliteDonneesMultiDossierProperty
		/// </summary>
		public static readonly ViewValueProperty<ConsultationRapportTraitementModule, Visibility> VisibiliteDonneesMultiDossierProperty = new ViewValueProperty<ConsultationRapportTraitementModule, Visibility>("VisibiliteDonneesMultiDossier");
		#endregion

		#region VisibliliteBouttonSupprimerRapportParDate
		/// <summary>
		/// Visibilité du boutton de suppression des rapports
		/// </summary>
		/// <remarks>Le bouton ne doit être visible que pour les révisions supervison et les administrations à l'étiquette </remarks>
		public Visibility VisibliliteBouttonSupprimerRapportParDate
		{
			get
			{
				// Collapsed when the user has neither the étiquette administration right nor the
				// revision supervision right, or whenever a dossier is open (DossierId set).
				// Visible therefore needs at least one of the two rights and no open dossier. For
				// example, the supervision right with an open dossier still gives Collapsed.
				if ( (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Administration.AdministrationEtiquette)) &&
					(!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionSupervision)) ||
					(!GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId)))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Description technique de la propriété VisibliliteBouttonSupprimerRapportParDateProperty
		/// </summary>
		public static readonly ViewValueProperty<ConsultationRapportTraitementModule, Visibility> VisibliliteBouttonSupprimerRapportParDateProperty = new ViewValueProperty<ConsultationRapportTraitementModule, Visibility>("VisibliliteBouttonSupprimerRapportParDate");
		#endregion

		#region NombreRapportsSupprimablesAffiches
		/// <summary>
		/// Nombre de rapports Supprimables affichés (c.a.d Nombre de rapports non verrouillés)
		/// </summary>
		[DependOn("CurrentItems.Count")]
		public int NombreRapportsSupprimablesAffiches
		{
            get
            {
                // Counts the displayed rows that are not locked in selection; 10 rows with 3
                // locked give 7.
                return CurrentItems.Count(rapport => rapport.EstVerouilleEnSelection == false);
            }
            
        }
		#endregion
        
		#region private void SiteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, string> e)
		private void SiteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationRapportTraitementUI, FiltreConsultationRapportTraitementUIView, string> e)
		{
			AfficherNotificationFiltreEnModification();
		}
		#endregion

		#region ImprimerListeRapportCommand
		/// <summary>
		/// Re-evaluated when the row count changes, so printing becomes available only once rows
		/// are loaded.
		/// </summary>
		[DependOn("CurrentItems.Count")]
		public ViewCommand ImprimerListeRapportCommand
		{
			get { return (ViewCommand)GetValue(ImprimerListeRapportCommandProperty); }
		}

		/// <summary>
		/// Description technique de la propriété : ImprimerListeRapportCommandProperty.
		/// </summary>
		public static readonly ViewCommandProperty<ConsultationRapportTraitementModule> ImprimerListeRapportCommandProperty =
			new ViewCommandProperty<ConsultationRapportTraitementModule>("ImprimerListeRapportCommand", ImprimerListeRapportCommandProperty_Execute, ImprimerListeRapportCommandProperty_CanExecute);

		private static void ImprimerListeRapportCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationRapportTraitementModule> e)
		{
			// Disabled while the current list is null or empty.
			e.CanExecute = !(e.EntityView.CurrentItems.IsNullOrEmpty());
		}

		private static void ImprimerListeRapportCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapportTraitementModule> e)
		{
			// The grid to print comes from the command parameter; the as-cast yields null when the
			// parameter is not an ExtendedDataGrid.
			var rapportManager = new ExtendedDataGridReportManager(e.Parameter as ExtendedDataGrid);
			rapportManager.ShowDialog();
		}
		#endregion

		#region ConsulterRapportCommand
		public ViewCommand ConsulterRapportCommand
		{
			get { return (ViewCommand)GetValue(ConsulterRapportCommandProperty); }
		}

		/// <summary>
		/// Description technique de la propriété : ConsulterRapportCommandProperty.
		/// </summary>
		public static readonly ViewCommandProperty<ConsultationRapportTraitementModule> ConsulterRapportCommandProperty =
			new ViewCommandProperty<ConsultationRapportTraitementModule>("ConsulterRapportCommand", ConsulterRapportCommandProperty_Execute);

		private static void ConsulterRapportCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapportTraitementModule> e)
		{
			// Needs a current row; without one the user gets the "no report" message and no dialog
			// opens.
			if (e.EntityView.CurrentItems.CurrentItem == null)
			{
				DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.AfficherMessageAucunRapport"), MessageBoxButton.OK);
			}
			else
			{
				e.EntityView.AfficherRapport();
			}
		}
		#endregion

		#region PurgerRapportCommand
		public ViewCommand PurgerRapportCommand
		{
			get { return (ViewCommand)GetValue(PurgerRapportCommandProperty); }
		}

		/// <summary>
		/// Description technique de la propriété : PurgerRapportCommandProperty.
		/// </summary>
		public static readonly ViewCommandProperty<ConsultationRapportTraitementModule> PurgerRapportCommandProperty =
			new ViewCommandProperty<ConsultationRapportTraitementModule>("PurgerRapportCommand", PurgerRapportCommandProperty_Execute);

		private static void PurgerRapportCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapportTraitementModule> e)
		{
			// Works on the selection, not on the current row; with nothing selected the same "no
			// report" message is shown.
			if (e.EntityView.CurrentItems.SelectedItems.Count == 0)
			{
				DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.AfficherMessageAucunRapport"), MessageBoxButton.OK);
			}
			else
			{
				e.EntityView.PurgerRapport();
			}
		}
		#endregion

		#region SupprimerRapportsTraitementParDateCommand
		/// <summary>
		/// Action correspondant à la supression des rapports par date
		/// </summary>
		public ViewCommand SupprimerRapportsTraitementParDateCommand
		{
			get { return (ViewCommand)GetValue(SupprimerRapportsTraitementParDateCommandProperty); }
		}

		/// <summary>
		/// Description technique de la propriété : SupprimerRapportsTraitementParDateCommandProperty.
		/// </summary>
		public static readonly ViewCommandProperty<ConsultationRapportTraitementModule> SupprimerRapportsTraitementParDateCommandProperty =
			new ViewCommandProperty<ConsultationRapportTraitementModule>("SupprimerRapportsTraitementParDateCommand", SupprimerRapportsTraitementParDateCommandProperty_Execute);

		private static void SupprimerRapportsTraitementParDateCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapportTraitementModule> e)
		{
			// Confirmation, purge and report writing all happen inside
			// SupprimerRapportsTraitementParDate.
			e.EntityView.SupprimerRapportsTraitementParDate();
		}

		#endregion

		#region void ChargerConsultation()
		/// <summary>
		/// Loads rows for the current filter. Nothing happens without a filter view or when
		/// EstFiltreValide rejects it; the filter sent to the server is built from UpdatingEntity,
		/// the values as edited.
		/// </summary>
		private void ChargerConsultation()
		{
			if (this.Filtres != null)
			{
				BusinessResult busRes = FiltreConsultationtRapportTraitementUIRules.EstFiltreValide(this.Filtres.UpdatingEntity);
				if (CheckBusinessResult(busRes))
				{
					var treatmentReportParameters = new TreatmentReportParameters();
					treatmentReportParameters.TreatmentReportFilter = ConsultationRapportTraitementUIRules.ConstruireTreatmentReportFilter(this.Filtres.UpdatingEntity);

					bool okPourTous = true;

					// On vérifie si le nombre de rapports que l'on va charger ne dépasse pas le max. Si le nombre est trop
					// grand, on demande à l'utilisateur d'affiner son choix
					int nbRapportATrouver = ServiceProviderHelper<ITreatmentReportService>.Instance.CountByQuery(treatmentReportParameters).Count;
					// Strictly greater: 500 reports load without a prompt, 501 prompt. Answering
					// No leaves the current rows unchanged.
					if (nbRapportATrouver > _nbMaxRapportsACharger)
					{
						MessageBoxResult dr = DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.AffinerFiltreRecherche"), MessageBoxButton.YesNo);
						okPourTous = dr == MessageBoxResult.Yes;
					}

					if (okPourTous)
					{
						// The wait status is shown only once loading is confirmed.
						Wait.ShowWaitStatus();
						// The response carries a stream that the using block disposes after
						// reading; on a failed response nothing is loaded and the previous rows
						// stay.
						using (StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.LoadByQuery(treatmentReportParameters))
						{
							if (response.Br.IsSuccess)
							{
								// The stream holds a TreatmentReportResponse serialized as a data
								// contract.
								var treatmentReportResponse = (TreatmentReportResponse)new DataContractSerializer(typeof(TreatmentReportResponse)).ReadObject(response.Stream);
								// Rows are built from the server reports together with the client
								// cache, which is null outside Prestataire mode.
								List<ConsultationRapportTraitementUI> lsconsultationRapportTraitementUI = ConsultationRapportTraitementUIRules.ConstruireListeConsultationRapportTraitementUI(treatmentReportResponse.TreatmentReports, _listeClient);

								// A second, local filter on dossier information from the same
								// filter entity narrows the rows after the server query.
								lsconsultationRapportTraitementUI = (ConsultationRapportTraitementUIRules.FiltrerListeRapportTraitementUISurInfosDossier(lsconsultationRapportTraitementUI, this.Filtres.UpdatingEntity));
								// Replaces the displayed entities with the filtered rows.
								CurrentEntities.LoadFrom(lsconsultationRapportTraitementUI);
							}
						}
					}
				}
			}
		}
		#endregion

		#region void CablerEvenements()
		/// <summary>
		/// Handlers are attached to property descriptors of the filter and row views, and to lookup
		/// modules keyed by those properties; the last line hooks the manager's load.
		/// </summary>
		private void CablerEvenements()
		{
			// événement Changed des propriétés du filtre
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.CodeDossierProperty.Changed += CodeDossierProperty_Changed;
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.GroupeProperty.Changed += GroupeProperty_Changed;
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.SiteProperty.Changed += SiteProperty_Changed;
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.SecteurProperty.Changed += SecteurProperty_Changed;
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.CollaborateurResponsableProperty.Changed += CollaborateurResponsableProperty_Changed;
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.DateDebutProperty.Changed += DateDebutProperty_Changed;
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.DateFinProperty.Changed += DateFinProperty_Changed;

			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.ListeEtatTraitementProperty.ItemsChanged += ListeEtatTraitementProperty_ItemsChanged;
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.ListeTypeTraitementProperty.ItemsChanged += ListeTypeTraitementProperty_ItemsChanged;

			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.FiltreConsultationRapportTraitementUIViewInstance.Initialized += FiltreConsultationRapportTraitementUIViewInstance_Initialized;
			// The type lookup module is keyed by the filter's ListeTypeTraitement property, so
			// only that lookup receives the dossier code.
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes.TypeTraitementComptageLookupModule.LookupEvents[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.ListeTypeTraitementProperty].Initialize += LookupFiltreTypeTraitement_Initialized;
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes.EtatTraitementLookupModule.LookupEvents[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.FiltreConsultationRapportTraitementUIView.ListeEtatTraitementProperty].Initialize += LookupFiltreEtatTraitement_Initialized;

			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement.ConsultationRapportTraitementUIView.ConsultationRapportTraitementUIViewInstance.Initialized += ConsultationRapportTraitementUIViewInstance_Initialized;

			// métiers
			this.Manager.LoadExecuted += Manager_LoadExecuted;
		}
		#endregion
		#region void AfficherRapport()
		/// <summary>
		/// Methode affichant le rapport du commentaire sélectionné
		/// </summary>
		public void AfficherRapport()
		{
			// CurrentItem must not be null here; ConsulterRapportCommand checks this before
			// calling.
			TreatmentDetailParameters treatmentDetailParameters = new TreatmentDetailParameters();
			treatmentDetailParameters.TreatmentReport = CurrentItems.CurrentItem.RapportTraitement.Entity;

			treatmentDetailParameters.SpecificLabel = ConsultationRapportTraitementUIRules.ObtenirSpecificLabel(CurrentItems.CurrentItem.Entity);

			// Type ids are compared with the numeric enum values. In this else-if chain the first
			// match wins: four types get a help URI, Coprofi types get their comment loaded, and
			// any other type gets neither.
			if (treatmentDetailParameters.TreatmentReport.TreatmentType.Id == EnumHelper.GetNumericValue(EnumTreatmentType.TransfertSignetEnvoi))
			{
				// Built by AideEnLigneRules from a base key and a bookmark key; new Uri throws
				// UriFormatException when the result is not an absolute URI.
				string sEnvoiSignet = AideEnLigneRules.ConstruireAdresseVersionnee("Cynebex_Url", "Cynebex_signet_envoi");
				treatmentDetailParameters.TreatmentHelpUrl = new Uri(sEnvoiSignet);
			}
			else if (treatmentDetailParameters.TreatmentReport.TreatmentType.Id == EnumHelper.GetNumericValue(EnumTreatmentType.TransfertSignetReception))
			{
				string sReceptionSignet = AideEnLigneRules.ConstruireAdresseVersionnee("Cynebex_Url", "Cynebex_signet_reception");
				treatmentDetailParameters.TreatmentHelpUrl = new Uri(sReceptionSignet);
			}
			else if (treatmentDetailParameters.TreatmentReport.TreatmentType.Id == EnumHelper.GetNumericValue(EnumTreatmentType.ReceptionTransfertEnvoiEP))
			{
				string sEnvEP;
				// For this type the help base depends on the operating mode: Prestataire uses one
				// base key, other modes another.
				if (ApplicationHelper.ModeFonctionnement == ISModeFonctionCompta.Prestataire)
				{
					sEnvEP = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url", "EP_Prest_Signet_envoi_traitement");
				}
				else
				{
					sEnvEP = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url_Indiv", "EP_Indiv_Signet_envoi_traitement");
				}
				treatmentDetailParameters.TreatmentHelpUrl = new Uri(sEnvEP);
			}
			else if (treatmentDetailParameters.TreatmentReport.TreatmentType.Id == EnumHelper.GetNumericValue(EnumTreatmentType.ReceptionTransfertReceptionEP))
			{
				string sRecEP;
				if (ApplicationHelper.ModeFonctionnement == ISModeFonctionCompta.Prestataire)
				{
					sRecEP = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url", "EP_Prest_Signet_recevoir_traitement");
				}
				else
				{
					sRecEP = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url_Indiv", "EP_Prest_Signet_recevoir_traitement");
				}
				treatmentDetailParameters.TreatmentHelpUrl = new Uri(sRecEP);
			}
			else if (_listeTreatmentTypeIdCoprofi.Contains((int)treatmentDetailParameters.TreatmentReport.TreatmentType.Id))
			{
				// Coprofi report comments are not loaded with the report; they are streamed from
				// the report service by domain and report id.
				IRapportStreamingService service = ServiceProviderHelper<IRapportStreamingService>.Instance;
				try
				{
					ParametreObtenirLigneRapport param = new ParametreObtenirLigneRapport();
					// A report without a domain id is queried with the default value.
					param.DomaineId = treatmentDetailParameters.TreatmentReport.DomainId.GetValueOrDefault();
					param.ReportId = treatmentDetailParameters.TreatmentReport.Id;

					using (StreamResponse response = service.ObtenirCommentaireRapport(param))
					{
						BusinessResult<char[]> resultat = response.ToBusinessResult<char[]>();

						// On success the streamed characters replace the report's comment; on
						// failure CheckBusinessResult handles it and the dialog still opens with
						// the comment as loaded.
						if (CheckBusinessResult(resultat))
						{
							treatmentDetailParameters.TreatmentReport.Comment = resultat.Value;
						}
					}
				}
				finally
				{
					// Released in finally, so the streaming service is freed even when the call or
					// the conversion throws.
					ServiceStreamingHelper.LibererServiceStreaming(service);
				}
			}
			// Modal; it opens for every type once the chain above has run.
			TreatmentDetailForm.ShowDialog(treatmentDetailParameters);
		}
		#endregion

		#region void PurgerRapport()
		/// <summary>
		/// Methode permettant de purger un rapport sélectionné de la liste
		/// </summary>
		public void PurgerRapport()
		{
            // Three states: true selects the standard confirmation text, false the text for
            // reports under six months, and null means not decided yet.
            bool? filtreValeurProcheDeLaDate = null;
            List<Guid> rapportTraitementsAsupprimer = new List<Guid>();
            List<ConsultationRapportTraitementUI> consultationRapportTraitementsAsupprimer = new List<ConsultationRapportTraitementUI>();
            List<Guid> rapportTraitementsEnvoisSignetCoprofi = new List<Guid>();

            // One pass over the selection collects the row entities, the ids of all reports and,
            // separately, the ids of Coprofi-type reports, which need an extra deletion.
            foreach (ConsultationRapportTraitementUIView consultationRapportView in this.CurrentItems.SelectedItems)
            {
                consultationRapportTraitementsAsupprimer.Add(consultationRapportView.Entity);
                rapportTraitementsAsupprimer.Add(consultationRapportView.Entity.RapportTraitement.Id);

                if (_listeTreatmentTypeIdCoprofi.Contains((int)consultationRapportView.Entity.RapportTraitement.TreatmentType.Id))
                {
                    rapportTraitementsEnvoisSignetCoprofi.Add(consultationRapportView.Entity.RapportTraitement.Id);
                }
            }


			// With an applied filter, the filter dates decide: EstDateFinPlusDeSixMois gives true;
			// otherwise EstDateDebutMoinsDeSixMois gives false; if neither holds, the value stays
			// null.
			if (EstFiltreApplique())
			{
				if (FiltreConsultationtRapportTraitementUIRules.EstDateFinPlusDeSixMois(this.Filtres.UpdatingEntity))
				{
					filtreValeurProcheDeLaDate = true;
				}
				else if(FiltreConsultationtRapportTraitementUIRules.EstDateDebutMoinsDeSixMois(this.Filtres.UpdatingEntity))
				{
					filtreValeurProcheDeLaDate = false;
				}
			}
			// Undecided cases fall back on the selected reports themselves, so the value is set on
			// every path before it is read.
			if (!filtreValeurProcheDeLaDate.HasValue)
			{
				// on verif si les rapports sélectionnés ont des dates de fin inférieures à six mois
				if (ConsultationRapportTraitementUIRules.PossedeRapportDateFinMoinsDeSixMois(consultationRapportTraitementsAsupprimer))
				{
					filtreValeurProcheDeLaDate = false;
				}
				else
				{
					filtreValeurProcheDeLaDate = true;
				}
			}

			string messageFinal;
			if (filtreValeurProcheDeLaDate.Value)
			{
				messageFinal = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.AfficherMessageSupprimerRapport");
			}
			else
			{
				messageFinal = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.AfficherMessageSupprimerRapportMoinsSixMois");
			}

			// Cancel leaves the rows and the server untouched.
			if (DialogBox.ShowMessage(messageFinal, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
			{
				Wait.ShowWaitStatus();
				// Starts as a fresh result; with no Coprofi report the delivery service is skipped
				// and this result is checked as it stands.
				BusinessResult businessResult = new BusinessResult();

				if (rapportTraitementsEnvoisSignetCoprofi.Any())
				{
					// Coprofi reports are deleted through the delivery service first, in the open
					// domain; the generic deletion runs only if this step passes.
					businessResult = ServiceProviderHelper<IRapportLivraisonService>.Instance.SupprimerListeRapport(EntreeComptaUIContext.DefaultContext.IdDomaine, rapportTraitementsEnvoisSignetCoprofi);
				}
				if (CheckBusinessResult(businessResult))
				{
					var treatmentReportParameters = new TreatmentReportParameters();
					treatmentReportParameters.TreatmentReportsRemoval = ConsultationRapportTraitementUIRules.ConstruireTreatmentReportsRemoval(rapportTraitementsAsupprimer);

					using (StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.DeleteTreatmentReportsByTreatmentReportIds(treatmentReportParameters))
					{
						// Merged so that the check below covers both the delivery step and the
						// generic deletion.
						businessResult.Merge(response.Br);

						if (this.CheckBusinessResult(businessResult))
						{
							// Selected rows are removed locally instead of reloading the list,
							// then the manager's default save runs.
							CurrentItems.RemoveWhere(consultationRapportView => consultationRapportView.IsSelected);
							this.Manager.SaveExecutedDefault(this);

                            // A single report gets its own text; more reports get the count in
                            // front of a shared text, e.g. 3 gives "3 " followed by the plural
                            // message, with the count formatted in the current culture.
                            if(consultationRapportTraitementsAsupprimer.Count == 1)
                            {
                                messageFinal = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.AfficherMessageSupprimerRapportUnique");
                            }
                            else
                            {
                                messageFinal = consultationRapportTraitementsAsupprimer.Count.ToString(System.Globalization.CultureInfo.CurrentCulture) + " " + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.AfficherMessageSupprimerRapportMultiple");
                            }       
							
							DialogBox.ShowMessage(messageFinal, MessageBoxButton.OK);
						}
					}
				}
			}
		}
		#endregion

		#region void SupprimerRapportsTraitementParDate()
		/// <summary>
		/// Supprime les listes rapports de Traitement par date
		/// </summary>
		public void SupprimerRapportsTraitementParDate()
		{
			// Pour stocker les data businessResult successifs
			BusinessResult businessResult = new BusinessResult();
			// The delay in days comes from the preference. For example, DeuxMois gives 60, so the
			// limit is now minus 60 days, and the confirmation shows that limit as a short date.
			int dateLimite = ObtenirNombreJourSuppressionRapportTraitement();
			var dateLimiteDeSuppression = DateTime.Now.AddDays(-dateLimite);

			if (DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.MessageSuppressionRapportParDate", dateLimiteDeSuppression.ToString("d")), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
			{
				// The report describing this purge is created before any service call, so a
				// failure at any later step can be recorded in it.
				TreatmentReport rapportTraitement = ConstruireRapportTraitement("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.TitreRapportTraitementSuppression", EnumTreatmentType.ManageByFilters);

				Wait.ShowWaitStatus();

				// Type ids to purge; a failure is merged into the running result, which skips the
				// deletion below.
				BusinessResult<Collection<int>> businessResultTypesIdAPurger = ObtenirTypesRapportTraitementIds();
				businessResult.Merge(businessResultTypesIdAPurger);

				// The deletion runs only when the type ids were read.
				if (CheckBusinessResult(businessResult))
				{
					// on supprime les rapports de traitements indiqués
					businessResult.Merge(ServiceProviderHelper<IRapportTraitementsService>.Instance.SupprimerRapportTraitementParDate(dateLimiteDeSuppression, businessResultTypesIdAPurger.Value));
				}

				// A success may still carry warnings, which select the warning text; both texts
				// receive the limit date.
				if (businessResult.IsSuccess)
				{
					string keyRapportTraitement = businessResult.HasViolations(BusinessViolationLevel.Warning) ?
						"ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.SuppressionRapportsTraitementParDateWarning" :
						"ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.SuppressionRapportsTraitementParDateSucces";

					RapportTraitementHelper.CompleterCommentaireRapport(rapportTraitement, ApplicationResources.Instance.GetString(keyRapportTraitement, dateLimiteDeSuppression.ToString("d")));
				}
				// l'enregistrement du rapport de traitement est la dernière action. Le résultat devient le résultat final
				if (CheckBusinessResult(EnregistrerRapportTraitement(rapportTraitement, businessResult)))
				{
					// on affiche le rapport de traitement
					TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters() { TreatmentReport = rapportTraitement });
				}
			}
		}
		#endregion

		#region La suppression des rapports par rapport à une date

		/// <summary>
		/// Obtention du nombre de jour avant suppression
		/// </summary>
		/// <returns>le nombre de jour</returns>
		private int ObtenirNombreJourSuppressionRapportTraitement()
		{
			// Maps the preference to days: the four named delays give 30, 60, 90 and 365, and any
			// other value gives 180.
			switch (ObtenirPreferenceDelaiPurgeRapportTraitement())
			{
				case TypePrefGeneraleDelaiPurgeRapportTraitement.UnMois:
					return 30;
				case TypePrefGeneraleDelaiPurgeRapportTraitement.DeuxMois:
					return 60;
				case TypePrefGeneraleDelaiPurgeRapportTraitement.TroisMois:
					return 90;
				case TypePrefGeneraleDelaiPurgeRapportTraitement.DouzeMois:
					return 365;
				default:
					return 180;
			}
		}

		/// <summary>
		/// Obtention des ids de types des rapports de traitements
		/// </summary>
		/// <returns>les types de rapport que l'on souhaite supprimer</returns>
		private BusinessResult<Collection<int>> ObtenirTypesRapportTraitementIds()
		{
			// Starts with an empty collection, so the returned Value is empty rather than null
			// when nothing is added.
			var resultat = new BusinessResult<Collection<int>>() { Value = new Collection<int>() };

			var listeTypesNonSupprimables = ConsultationRapportTraitementUIRules.ObtenirListeTypeNonSupprimables();

			// Comme on souhaite supprimer que les entités propres au dossier, on récupère ceux charger pour le dossier actif
			// mais au préalable, on retire les valeurs obsolètes
			BusinessResult<List<EnumTreatmentType>> resultatTypeTraitementDossier = ServiceProviderHelper<IRapportTraitementsService>.Instance.ChargerListeTypeTraitement(new TypeTraitementLookupParams(){CodeDossier = EntreeComptaUIContext.DefaultContext.CodeDossier});
			resultat.Merge(resultatTypeTraitementDossier);

			// With a failed load or a null list, the empty collection is returned with the merged
			// result.
			if (resultat.IsSuccess && resultatTypeTraitementDossier.Value != null)
			{
				// on rend sûr que les valeurs que l'on sauvegarde ne sont pas à supprimer
				foreach (EnumTreatmentType enumTypeTraitement in resultatTypeTraitementDossier.Value)
				{
					// For example, dossier types A, B and C with B non-deletable give the numeric
					// values of A and C.
					if (! listeTypesNonSupprimables.Contains(enumTypeTraitement))
					{
						resultat.Value.Add(EnumHelper.GetNumericValue(enumTypeTraitement));
					}
				}
			}
			return resultat;
		}

		/// <summary>
		/// Construit un rapport de traitement (qui sera utilisé pour afficher le CR du traitement)
		/// </summary>
		/// <param name="titreRappport">Le titre du rapport</param>
		/// <param name="typeRapportTraitement">Le type de tratiement</param>
		/// <returns>un rapport de traitement initialisé</returns>
		private TreatmentReport ConstruireRapportTraitement(string titreRappport, EnumTreatmentType typeRapportTraitement)
		{
			// Domain, dossier and collaborator come from the default entry context, the title is
			// resolved from the resource key, and the machine name is recorded.
			return RapportTraitementHelper.Creer(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.CodeDossier, EntreeComptaUIContext.DefaultContext.CodeCollaborateur, ApplicationResources.Instance.GetString(titreRappport), Environment.MachineName, typeRapportTraitement, null);
		}

		private BusinessResult EnregistrerRapportTraitement(TreatmentReport rapportTraitement, BusinessResult businessResult)
		{
			// A failed result is added as an error to the report before it is finished, so the
			// saved report shows why the purge failed.
			if (!businessResult.IsSuccess)
			{
				RapportTraitementHelper.AjouterErreur(rapportTraitement, businessResult);
			}

			// Finishing uses the same result; the value returned is the result of saving the
			// report, not the result of the purge.
			RapportTraitementHelper.TerminerRapport(rapportTraitement, businessResult);

			return ServiceProviderHelper<IRapportTraitementsService>.Instance.EnregistrerRapportTraitement(rapportTraitement);
		}

		/// <summary>
		/// Un getter permettant de récupérer le type de le délai de purge de rapport de traitement 
		/// </summary>
		/// <returns>la préférence derlai de purge paramétrée pour CO</returns>
		private TypePrefGeneraleDelaiPurgeRapportTraitement ObtenirPreferenceDelaiPurgeRapportTraitement()
		{
			// Starts from the enum's default value, which is kept when the load fails or returns
			// no value.
			TypePrefGeneraleDelaiPurgeRapportTraitement typePrefGeneraleDelaiPurgeRapportTraitement = default(TypePrefGeneraleDelaiPurgeRapportTraitement);
			// Preferences are read for this machine's name.
			BusinessResult<CO_PrefAdminGenerales> businessResultpreference = ServiceProviderHelper<IPrefAdminGeneralesService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
			if (CheckBusinessResult(businessResultpreference))
			{
				if (businessResultpreference.Value != null)
				{
					EnumHelper.Parse(businessResultpreference.Value.DelaiPurgeRapportTraitement, out typePrefGeneraleDelaiPurgeRapportTraitement);
				}
			}
			return typePrefGeneraleDelaiPurgeRapportTraitement;
		}
		#endregion
		
		private static void ChargerCacheClients()
		{
			// Loads once: after the first call the list is non-null, and later calls return at
			// once.
			if (_listeClient == null)
			{
				_listeClient = new List<ClientV1>();
				IClientsServiceV1 service = ServiceProvider.Instance.GetService<IClientsServiceV1>();
				Guid? prochainIdentifiantClient = null;
				do
				{
					// Reads clients by block. The out parameter gives the id where the next block
					// starts, and the loop ends when it is null; three blocks take three calls,
					// the third returning no next id.
					SimpleBusinessResultV2<List<ClientV1>> dataResAdresses = service.LireListeClientsParBloc(ExternalServicesHelper.ExternalContextV1
						, prochainIdentifiantClient , out prochainIdentifiantClient);
					// A failed block stops the loop and keeps the clients already read; since the
					// list is no longer null, it is not loaded again.
					if (!dataResAdresses.IsSuccess) { break; }
					_listeClient.AddRange(dataResAdresses.Value);
				}
				while (prochainIdentifiantClient.HasValue);
			}
		}

        /// <summary>
        /// Permet de remplir le dictionnaire des colonnes côté revision
        /// </summary>
        public static void RemplirDictionnaireColonnesMultiDossier()
        {
            // Six column names, each mapped to false.
            _ColonnesDataGridRapportsMultiDossier.Add("xCodeDossierLabel", false);
            _ColonnesDataGridRapportsMultiDossier.Add("xLibelleDossier", false);
            _ColonnesDataGridRapportsMultiDossier.Add("xCollaborateur", false);
            _ColonnesDataGridRapportsMultiDossier.Add("xSite", false);
            _ColonnesDataGridRapportsMultiDossier.Add("xGroupe", false);
            _ColonnesDataGridRapportsMultiDossier.Add("xSecteur", false);
        }

        #region Filtre
        #region AppliquerFiltrePublic
        /// <summary>
        /// Applique le filtre de la fenetre courante
        /// </summary>
        public void AppliquerFiltrePublic()
        {
            // The filter is validated in the current UI culture; an invalid filter is not applied.
            if (this.Filtres.Validate(CultureInfo.CurrentUICulture))
            {
                this.AppliquerFiltre();
            }
        }
        #endregion

        #region ControlerSiFiltreEstAppliquer
        /// <summary>
        /// Indique si le filtre est appliqué ou non sur la base du mode affichage de la notification d'erreur appliquée au filtre
        /// </summary>
        private bool EstFiltreApplique()
		{
            // The filter counts as applied when it exists, no pending-change banner is shown and
            // the list holds rows; PurgerRapport relies on this before using the filter dates.
            if (this.Filtres != null && BandeauInformationDisplayMode == DataInformationBlockDisplayMode.None && CurrentEntities.Count != 0)
			{
				return true;
			}
			return false;
		}
		#endregion

        #region protected override void AppliquerFiltre()
        /// <summary>
		/// Applique la recherche correspondant aux critères renseignés dans le filtre.
		/// </summary>
		protected override void AppliquerFiltre()
		{
            // Order: the base applies the filter, the banner is then cleared, then rows are
            // loaded, so EstFiltreApplique reflects the new state once loading ends.
            Wait.ShowWaitStatus();
			base.AppliquerFiltre();
			AnnulerNotificationFiltreEnModification();
			ChargerConsultation();
		}
		#endregion

		#region protected override void ReinitialiserFiltre()
		/// <summary>
		/// Réinitialiser le filtre par ses valeurs par défaut.
		/// </summary>
		protected override void ReinitialiserFiltre()
		{
			// Reset values no longer match the rows shown, so the banner is raised.
			base.ReinitialiserFiltre();
			AfficherNotificationFiltreEnModification();
		}
		#endregion

		#region protected override FiltreConsultationRapportTraitementUI CreerFiltreEntity()
		/// <summary>
		/// Créer l'objet qui va recevoir les filtres
		/// </summary>
		/// <returns>FiltreConsultationRapportTraitementUI</returns>
		protected override FiltreConsultationRapportTraitementUI CreerFiltreEntity()
		{
			return new FiltreConsultationRapportTraitementUI();
		}
		#endregion

		#region public void InitialiserContexte(ContexteConsultationRapportTraitement contexte)
		/// <summary>
		/// Initialise les paramètres du contexte.
		/// </summary>
		/// <param name="contexte">Paramètres.</param>
		public void InitialiserContexte(ContexteConsultationRapportTraitement contexte)
		{
            InitialiserContexte(contexte, true);
		}
        #endregion

        #region public void InitialiserContexte(ContexteConsultationRapportTraitement contexte, bool appliquerFiltres)
        /// <summary>
        /// Initialise les paramètres du contexte
        /// </summary>
        /// <param name="contexte">contexte à appliquer sur le module</param>
        /// <param name="appliquerFiltres">Si true, le module crée avec le contexte passé en paramètre effectuera la recherche concernant le filtre.</param>
        public void InitialiserContexte(ContexteConsultationRapportTraitement contexte, bool appliquerFiltres)
        {
            // A missing parameter is replaced by a new filter entity, which is also stored in the
            // caller's context object.
            if (contexte.Parametre == null)
            {
                contexte.Parametre = new FiltreConsultationRapportTraitementUI();
            }
            // The multi-dossier flag from the parameter decides which fields are copied below.
            this.EstConsultationMultiDossier = contexte.Parametre.EstConsultationMultiDossier;

            if (this.EstConsultationMultiDossier == false)
            {
                // In single-dossier mode the rules class prepares the parameter first. Dossier
                // code, report content and collaborator are then copied, and each list only when
                // it is not null, so an existing list is kept when the context gives none.
                contexte.Parametre = FiltreConsultationtRapportTraitementUIRules.InitialiserFiltre(contexte.Parametre);
                this.Filtres.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.CodeDossierProperty, contexte.Parametre.CodeDossier);
                this.Filtres.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.ContenuDuRapportProperty, contexte.Parametre.ContenuDuRapport);
                this.Filtres.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.CollaborateurResponsableProperty, contexte.Parametre.CollaborateurResponsable);
                if (contexte.Parametre.ListeEtatTraitement != null)
                {
                    this.Filtres.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.ListeEtatTraitementProperty, contexte.Parametre.ListeEtatTraitement);
                }

                if (contexte.Parametre.ListeTypeTraitement != null)
                {
                    this.Filtres.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.ListeTypeTraitementProperty, contexte.Parametre.ListeTypeTraitement);
                }
            }
            else
            {
                // Multi-dossier mode copies only the dates and the lists; the dates are copied
                // even when null.
                this.Filtres.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.DateDebutProperty, contexte.Parametre.DateDebut);
                this.Filtres.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.DateFinProperty, contexte.Parametre.DateFin);

                if (contexte.Parametre.ListeTypeTraitement != null)
                {
                    this.Filtres.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.ListeTypeTraitementProperty, contexte.Parametre.ListeTypeTraitement);
                }

                if (contexte.Parametre.ListeEtatTraitement != null)
                {
                    this.Filtres.SetValueWithoutEdit(FiltreConsultationRapportTraitementUIView.ListeEtatTraitementProperty, contexte.Parametre.ListeEtatTraitement);
                }
            }

            // With true the search runs at once; the one-argument overload always passes true.
            if (appliquerFiltres == true)
            {
                this.AppliquerFiltre();
            }
        }
		#endregion

		#region BandeauInformationDisplayMode
		/// <summary>
		/// Décrit l'affichage du message d'information sur le changement de données en cours d'édition
		/// </summary>
		public DataInformationBlockDisplayMode BandeauInformationDisplayMode
		{
			get
			{
				// Stored in the view property store: None means no banner, and Information marks a
				// filter with pending changes.
				return (DataInformationBlockDisplayMode)GetValue(BandeauInformationDisplayModeProperty);
			}
			set
			{
				SetValue(BandeauInformationDisplayModeProperty, value);
			}
		}

		/// <summary>
		/// Description technique de la propriété : BandeauInformationDisplayModeProperty.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationRapportTraitementModule, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty = new ViewValueProperty<ConsultationRapportTraitementModule, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");
		#endregion

		#region AfficherNotificationFiltreEnModification
		/// <summary>
		/// Affiche la notification au niveau de l'écran indiquant visuellement que les données du filtre sont en cours de modification par l'utilisateur
		/// </summary>
		public void AfficherNotificationFiltreEnModification()
		{
			// Writes only when the mode differs, so repeated filter edits don't set it again.
			if (BandeauInformationDisplayMode != DataInformationBlockDisplayMode.Information)
			{
				BandeauInformationDisplayMode = Lanlavik.Windows.Controls.DataInformationBlockDisplayMode.Information;
			}
		}
		#endregion

		#region AnnulerNotificationFiltreEnModification
		/// <summary>
		/// Masque la notification au niveau de l'écran indiquant visuellement que les données du filtre sont en cours de modification par l'utilisateur
		/// </summary>
		public void AnnulerNotificationFiltreEnModification()
		{
			// Only leaves Information; other modes are left as they are.
			if (BandeauInformationDisplayMode == DataInformationBlockDisplayMode.Information)
			{
				BandeauInformationDisplayMode = Lanlavik.Windows.Controls.DataInformationBlockDisplayMode.None;
			}
		}
		#endregion
		#endregion
	}
}
