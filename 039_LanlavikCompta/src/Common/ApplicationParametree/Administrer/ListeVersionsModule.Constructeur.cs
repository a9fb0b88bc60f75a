/*
 * Manages a list of parameter versions, exposing commands that check, deliver or automatically
 * create versions. The static constructor registers the value and command properties of the
 * module, pairing each command with its Execute handler and, for most, a CanExecute handler. It
 * also attaches one delete-request handler to both content lists. The instance constructor
 * subscribes the module to save, refresh and validation events, lookup initialisation and incoming
 * notifications. Each shown Execute handler first runs the manager's default save and stops if
 * that save does not succeed.
 */
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Module de liste des versions de paramétrage
	/// </summary>
	public partial class ListeVersionsModule : UIListModule<UILivraisonVersion, UILivraisonVersionView>, INotificationModule
	{
		#region Définitions de propriétés

		#region VerifierVersionCommand
		/// <summary>
		/// Checks the selected versions by their definition ids and shows the report. Only the
		/// first selected item is compared and updated. If its stored validation state differs from
		/// the one returned, the new state is written without starting an edit. Its content list is
		/// set to null, its content is reloaded, and the active version is applied again.
		/// </summary>
		static void VerifierVersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
		{
			if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
			{
				EnumEtatValidation etatValidation;
				// The second argument is passed as false. The resulting state comes back through
				// the out parameter and is read only after CheckBusinessResult accepts the result.
				BusinessResult result = VerificationParametrageModule.VerifierParametrageEtAfficherRapport(e.EntityView.CurrentItems.SelectedItems.Select(v => v.DefinitionVersion.Id), false, out etatValidation);
				if (e.EntityView.CheckBusinessResult(result))
				{
					if (etatValidation != e.EntityView.CurrentItems.SelectedItems[0].DefinitionVersion.EtatValidation)
					{
						UILivraisonVersionView uiContext = e.EntityView.CurrentItems.SelectedItems[0];
						uiContext.DefinitionVersion.SetValueWithoutEdit(VersionParametrageView.EtatValidationProperty, etatValidation);
						// Clearing the list to null before LancerChargementsContenu makes the
						// reload start from an empty content list rather than the previous one.
						uiContext.SetValueWithoutEdit(UILivraisonVersionView.ListeContenuVersionProperty, null);
						e.EntityView.LancerChargementsContenu(uiContext);
						e.EntityView.AppliquerVersionActive();
					}
				}
			}
		}
		#endregion

		#region LivrerVersionCommand
		/// <summary>
		/// The DependOn paths name the values whose changes make the command re-check CanExecute:
		/// current position, selection, pending updates, version status and the selected tab.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("CurrentItems[AnyItems].IsSelected")]
		[DependOn("CurrentItems[AnyItems].UpdatesPendingState")]
		[DependOn("CurrentItems[AnyItems].DefinitionVersion.Statut")]
		[DependOn("OngletSelectionne")]
		public ViewCommand LivrerVersionCommand
		{
			get { return GetValue(LivrerVersionCommandProperty); }
		}

		/// <summary>
		/// Enabled only on tab 0 with at least one selection. Either every selected version is
		/// prepared, or every one is in progress and belongs to the active perimeter. If
		/// CurrentItems is null, the lifted comparison null &gt;= 1 gives false. A mixed selection,
		/// such as one prepared and one in-progress version, satisfies neither All clause and
		/// leaves the command disabled.
		/// </summary>
		private static void LivrerVersionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e)
		{
			e.CanExecute = e.EntityView.CurrentItems?.SelectedItems.Count >= 1
				&& (e.EntityView.CurrentItems.SelectedItems.All(v => v.DefinitionVersion.Statut == EnumStatutVersion.Preparee)
				|| e.EntityView.CurrentItems.SelectedItems.All(v => v.DefinitionVersion.Statut == EnumStatutVersion.EnCours && v.DefinitionVersion.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)))
				&& e.EntityView.OngletSelectionne == 0;
		}

		/// <summary>
		/// Delivers the definitions of the selected entities in one call. The screen is reset only
		/// when the result passes CheckBusinessResult and its Value is true.
		/// </summary>
		private static void LivrerVersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
		{
			if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
			{
				BusinessResult<bool> resultat = LivrerListeVersion(e.EntityView.CurrentItems.SelectedItems.Select(u => u.Entity.DefinitionVersion), true);
				if (e.EntityView.CheckBusinessResult(resultat) && resultat.Value)
				{
					// The caches are cleared before Initialiser(true) so the reload reads the
					// updated versions and not cached ones.
					ClearAllCache(e.EntityView);
					e.EntityView.Initialiser(true);
				}
			}
		}
		#endregion

		#region CreationListeVersionAutomatiqueCommand
		public ViewCommand CreationListeVersionAutomatiqueCommand
		{
			get { return GetValue(CreationListeVersionAutomatiqueCommandProperty); }
		}

		/// <summary>
		/// Follows the same sequence as delivery: save, run the automatic creation, and only on an
		/// accepted result with Value true, clear the caches and reinitialise.
		/// </summary>
		private static void CreationListeVersionAutomatiqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
		{
			if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
			{
				var resultat = e.EntityView.CreationAutomatiqueDeVersion();

				if (e.EntityView.CheckBusinessResult(resultat) && resultat.Value)
				{
					ClearAllCache(e.EntityView);
					e.EntityView.Initialiser(true);
				}
			}
		}
		#endregion
		#endregion
		#region Constructeur
		/// <summary>
		/// Runs once for the type, before any instance exists. Every command property is created
		/// here, so the instance getters such as LivrerVersionCommand read properties that are
		/// already set.
		/// </summary>
		static ListeVersionsModule()
		{
			ActivationAutoVersionProperty = new ViewValueProperty<ListeVersionsModule, bool>("ActivationAutoVersion");
			OngletSelectionneProperty = new ViewValueProperty<ListeVersionsModule, int>("OngletSelectionne");
			AfficherLivrerVersionCommandProperty = new ViewCommandProperty<ListeVersionsModule>("AfficherLivrerVersionCommand", AfficherLivrerVersionCommandProperty_Execute, AfficherLivrerVersionCommandProperty_CanExecute);
			ImporterVersionCommandProperty = new ViewCommandProperty<ListeVersionsModule>("ImporterVersionCommand", ImporterVersionCommandProperty_Execute);
			ActiverVersionCommandProperty = new ViewCommandProperty<ListeVersionsModule>("ActiverVersionCommand", ActiverVersionCommandProperty_Execute, ActiverVersionCommandProperty_CanExecute);
			AbandonnerVersionCommandProperty = new ViewCommandProperty<ListeVersionsModule>("AbandonnerVersionCommand", AbandonnerVersionCommandProperty_Execute, AbandonnerVersionCommandProperty_CanExecute);
			AfficherContenuPackageCommandProperty = new ViewCommandProperty<ListeVersionsModule>("AfficherContenuPackageCommand", AfficherContenuPackageCommandProperty_Execute);
			AfficherModificationEnCoursCommandProperty = new ViewCommandProperty<ListeVersionsModule>("AfficherModificationEnCoursCommand", AfficherModificationEnCoursCommandProperty_Execute);
			AfficherElementProcessusNecessaireCommandProperty = new ViewCommandProperty<ListeVersionsModule>("AfficherElementProcessusNecessaireCommand", AfficherElementProcessusNecessaireCommandProperty_Execute, AfficherElementProcessusNecessaireCommandProperty_CanExecute);
			AjouterElementCommandProperty = new ViewCommandProperty<ListeVersionsModule>("AjouterElementCommand", AjouterElementCommandProperty_Execute, AjouterElementCommandProperty_CanExecute);
			RetirerElementCommandProperty = new ViewCommandProperty<ListeVersionsModule>("RetirerElementCommand", RetirerElementCommandProperty_Execute, RetirerElementCommandProperty_CanExecute);
			ArchiverVersionCommandProperty = new ViewCommandProperty<ListeVersionsModule>("ArchiverVersionCommand", ArchiverVersionCommandProperty_Execute, ArchiverVersionCommandProperty_CanExecute);
			SelectionElementEtDependanceCommandProperty = new ViewCommandProperty<ListeVersionsModule>("SelectionElementEtDependanceCommand", SelectionElementEtDependanceCommandProperty_Execute, SelectionElementEtDependanceCommandProperty_CanExecute);
			DeselectionnerElementEtDependanceCommandProperty = new ViewCommandProperty<ListeVersionsModule>("DeselectionnerElementEtDependanceCommand", DeselectionnerElementEtDependanceCommandProperty_Execute, DeselectionnerElementEtDependanceCommandProperty_CanExecute);
			VerifierVersionCommandProperty = new ViewCommandProperty<ListeVersionsModule>("VerifierVersionCommand", VerifierVersionCommandProperty_Execute, VerifierVersionCommandProperty_CanExecute);
			LivrerVersionCommandProperty = new ViewCommandProperty<ListeVersionsModule>("LivrerVersionCommand", LivrerVersionCommandProperty_Execute, LivrerVersionCommandProperty_CanExecute);
			CreationListeVersionAutomatiqueCommandProperty = new ViewCommandProperty<ListeVersionsModule>("CreationListeVersionAutomatiqueCommand", CreationListeVersionAutomatiqueCommandProperty_Execute);
			// Sets the static wait counter to zero once for the type. It is shared by every
			// instance of the module.
			_nbWaitStarted = 0;
			ExporterListeDernieresVersionsCommandProperty = new ViewCommandProperty<ListeVersionsModule>("ExporterListeDernieresVersionsCommand", ExporterListeDernieresVersionsCommandProperty_Execute);
			ExporterListeVersionsActivesCommandProperty = new ViewCommandProperty<ListeVersionsModule>("ExporterListeVersionsActivesCommand", ExporterListeVersionsActivesCommandProperty_Execute);
			ExporterToutesLesVersionsCommandProperty = new ViewCommandProperty<ListeVersionsModule>("ExporterToutesLesVersionsCommand", ExporterToutesLesVersionsCommandProperty_Execute);

			// Both the versioned and non-versioned content lists route delete requests to the same
			// static handler. This subscription happens once, when the type is initialised.
			UILivraisonVersionView.ListeContenuVersionProperty.DeleteRequestMessage += ListeContenuVersionProperty_DeleteRequestMessage;
			UILivraisonVersionView.ListeContenuVersionVersionnableProperty.DeleteRequestMessage += ListeContenuVersionProperty_DeleteRequestMessage;
		}

		/// <summary>
		/// ItemSaveMode is passed to the base list module. The handlers below are attached on each
		/// construction.
		/// </summary>
		public ListeVersionsModule()
			: base(UIListModuleOptions.ItemSaveMode)
		{
			#region Initialisation des handlers
			// Save, post-save, refresh and command-availability hooks on the manager let the
			// module react around the base save and refresh cycle.
			Manager.SaveExecuted += Manager_SaveExecuted;
			Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
			Manager.RefreshExecuted += Manager_RefreshExecuted;
			Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;

			// These events belong to properties and view descriptors of the view types, not to
			// this instance. Each new module adds its own handlers to them.
			UILivraisonVersionView.ListeProcessusEmbarqueIdProperty.ItemsChanging	+= ListeProcessusEmbarqueIdProperty_ItemsChanging;
			UILivraisonVersionView.UILivraisonVersionViewInstance.Validating		+= UILivraisonVersionViewInstance_Validating;

			VersionParametrageView.TypeVersionProperty.Changed					+= TypeVersionProperty_Changed;
			VersionParametrageView.EnteteVersionParametrageIdProperty.Changed	+= EnteteVersionParametrageIdProperty_Changed;

			VersionParametrageView.VersionParametrageViewInstance.Validating	+= VersionParametrageViewInstance_Validating;
			#endregion
			#region Initialisation des lookups
			// Lookup de la version majeure
			VersionParametrageLookupModule.LookupEvents[VersionParametrageView.VersionMajeurIdProperty].Initialize += VersionLookupModule_Initialize;

			// Lookup d'entête
			EnteteVersionParametrageLookupModule.LookupEvents[VersionParametrageView.EnteteVersionParametrageIdProperty].Initialize += EnteteVersionParametrageLookupModule_Initialize;

			// Each lookup gets an Initialize handler keyed by the property it fills: the major
			// version, the header and the embedded processes.
			ProcessusConcerneLookupModule.LookupEvents[UILivraisonVersionView.ListeProcessusEmbarqueIdProperty].Initialize += ProcessusConcerneLookupModule_Initialize;
			#endregion

			// Reacts to changes of the automatic-activation flag and the current item, to delete
			// requests on the list, and to the notification manager's request to process received
			// messages.
			ActivationAutoVersionProperty.Changed			+= ActivationAutoVersionProperty_Changed;
			CurrentItemsProperty.CurrentItemChange			+= CurrentItemsProperty_CurrentItemChange;
			CurrentItemsProperty.DeleteRequestMessage		+= CurrentItemsProperty_DeleteRequestMessage;
			NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
        }
		#endregion
	}
}
