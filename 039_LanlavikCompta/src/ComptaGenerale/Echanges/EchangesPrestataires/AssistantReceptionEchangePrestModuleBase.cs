/*
 * Runs a wizard that receives an exchange file into the current accounting folder and integrates
 * it in either the WWZ or the COFTW form. The constructor hooks WizardManager events and view
 * property changes. On the file-choice step, NextExecuted detects the format. For FormatWwXxxx it
 * runs ControlerFichierFormatWWZ, which fills InfosEchangeReceptionWWZ, the exercise cache and the
 * default check boxes, then asks the derived class for the next step. FinishExecuted runs
 * ExecuterImportFormatWWZ when the file is FormatWwXxxx and the application mode is not
 * Individuel, and ExecuterImportFormatCOFTW otherwise; it then saves parameters, reloads caches
 * and deletes the working directories. The RightType properties turn check-box state into
 * visibility of summary items.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Data;
using Lanlavik.Data.Package;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.Menus;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	/// <summary>
	/// Derived classes must supply DonnerPageSuivante, which steers navigation, and
	/// InitialiserDefinitionFormatWWZ, which seeds the WWZ import. They may also override the
	/// virtual hooks for period control, the exercise-2 refresh and the right to move forward.
	/// Through IFournisseurDonneesExercice, exercise lookups by date are served by
	/// ExerciceEchangePrestDataProvider, whose cache is filled from the exercises read out of the
	/// received file.
	/// </summary>
	public abstract class AssistantReceptionEchangePrestModuleBase : AssistantEchangePrestModuleBase, IFournisseurDonneesExercice, INotificationModule
	{

		#region [ Ctor ]

		/// <summary>
		/// Every instance subscribes to the static property descriptors' Changed events, so each
		/// handler below fires for changes on any view built from these descriptors, not only this
		/// wizard's own item.
		/// </summary>
		protected AssistantReceptionEchangePrestModuleBase()
			: base()
		{
			// The wizard manager must exist before its events are hooked. Every handler below
			// reads WizardManager.CurrentStep to decide what the Next, Finish and Previous buttons
			// may do.
			WizardManager = new WizardManager();
			WizardManager.CanNextExecute += this.WizardManager_CanNextExecute;
			WizardManager.NextExecuted += this.WizardManager_NextExecuted;
			WizardManager.CanFinishExecute += this.WizardManager_CanFinishExecute;
			WizardManager.FinishExecuted += this.WizardManager_FinishExecuted;
			WizardManager.CanPreviousExecute += this.WizardManager_CanPreviousExecute;
			WizardManager.AfterPrevious += this.WizardManager_AfterPrevious;
			WizardManager.CancelExecuted += this.WizardManager_CancelExecuted;
			// A new import path triggers creation of fresh working directories and a copy of the
			// file. This only happens in Manuel mode; see the handler.
			EchangesPrestUIView.CheminFichierAImporterProperty.Changed += this.CheminFichierAImporterProperty_Changed;
			EchangesPrestUIView.EchangesPrestUIViewInstance.SetDefaultValues += this.EchangesPrestUIViewInstance_SetDefaultValues;
			ModulesComplementairesEchangesPrestUIView.EstSituationsCocheProperty.Changed += this.EstSituationsCocheProperty_Changed;
			ModulesComplementairesEchangesPrestUIView.EstDeclarationsTVACocheProperty.Changed += this.EstDeclarationsTVACocheProperty_Changed;
			ModulesComplementairesEchangesPrestUIView.EstStocksCocheProperty.Changed += this.EstStocksCocheProperty_Changed1;
			// Both the start and the end date of exercise 1 go to
			// DateFinExercice1Property_Changed, and both dates of exercise 2 go to
			// DateFinExercice2Property_Changed. Any date edit therefore resets the VAT-declaration
			// and situation selections, and an exercise-1 edit also calls
			// ActualiserChoixExercice2.
			CriteresExerciceEchangesPrestUIView.DateDebutExercice1Property.Changed += this.DateFinExercice1Property_Changed;
			CriteresExerciceEchangesPrestUIView.DateFinExercice1Property.Changed += this.DateFinExercice1Property_Changed;
			CriteresExerciceEchangesPrestUIView.DateDebutExercice2Property.Changed += this.DateFinExercice2Property_Changed;
			CriteresExerciceEchangesPrestUIView.DateFinExercice2Property.Changed += this.DateFinExercice2Property_Changed;
		}
		#endregion

		#region [ Pages ]

		/// <summary>
		/// Permet de récupérer l'étape suivante de l'assistant.
		/// </summary>
		protected abstract BusinessResult<WizardStepId> DonnerPageSuivante(WizardStepId etapeCourante, TypeFichierEchangeImporte typeFichierEchangeImport);

		/// <summary>
		/// Step identifiers compared with == throughout the navigation handlers and in
		/// MiseAJourSignetEchange. Derived classes can add further steps that reach the else
		/// branches and DonnerDroitAllerAutrePageSuivante.
		/// </summary>
		public static readonly WizardStepId PageContenuEchange = new WizardStepId("PageContenuEchange");

		public static readonly WizardStepId PageChoixFichier = new WizardStepId("PageChoixFichier");

		public static readonly WizardStepId PageFinTraitement = new WizardStepId("PageFinTraitement");

		public static readonly WizardStepId EtapeModulesComplementaires = new WizardStepId("EtapeModulesComplementaires");

		#endregion

		#region [ DonnerDonnees ]

		/// <summary>
		/// Called first in ExecuterImportFormatWWZ. Its EstDocumentsAssociesSelectionne decides
		/// whether the online-document preference check runs. The returned definition is then
		/// completed with account size, versions, user code and perimeter ids before integration.
		/// </summary>
		protected abstract DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZ();

		#endregion

		#region [ Properties ]

		/// <summary>
		/// Set to true at the start of ControlerFichierFormatWWZ, and copied from the COFTW header
		/// in ExecuterImportFormatCOFTW. It is then passed to ControlerFichierRecuWWZ and
		/// InitialiserDefinitionFormatCOFTW.
		/// </summary>
		public bool ExisteLigneExerciceDansFichier { get; set; }

		/// <summary>
		/// Manuel is set by PreparerReceptionManuelle. The mode decides whether a path change
		/// copies the file, how period-control errors are shown, the first page, whether Previous
		/// works on PageCommentaires, whether the import directory is saved, and whether the report
		/// is shown at finish.
		/// </summary>
		public ModeReceptionEchangePrest ModeReceptionEchangePrest { get; set; }

		/// <summary>
		/// Reset to EnregistrementBase at the start of every finish. ExecuterImportFormatWWZ
		/// switches it to MiseAJourFichiersMaj when the reference save is only moved to the MAJ
		/// directory. RechargerLesCaches receives the final value.
		/// </summary>
		public ModeIntegrationEchangePrest ModeIntegrationEchangePrest { get; private set; }

		private ReceptionEchangePrestUIRules _receptionEchangePrestUIRules;

		/// <summary>
		/// Created on first read, so the rules object exists whenever a handler needs it, even
		/// before any file is chosen.
		/// </summary>
		protected ReceptionEchangePrestUIRules ReceptionEchangePrestUIRules
		{
			get
			{
				if (_receptionEchangePrestUIRules == null)
				{
					_receptionEchangePrestUIRules = new ReceptionEchangePrestUIRules();
				}
				return _receptionEchangePrestUIRules;
			}
		}

		/// <summary>
		/// Created empty in OnInitialized. ExtraireInfosReceptionFormatWWZ fills it for WWZ files;
		/// for COFTW files only the journal and exercise lists are replaced from the header. The
		/// lookups, the caches and the WWZ import all read from it, so it must be filled before
		/// those run.
		/// </summary>
		protected InfosEnteteFichierWWZ InfosEchangeReceptionWWZ { get; set; }

		/// <summary>
		/// Joins the short date and the long time of DateEchange with one space, both in the
		/// current culture. It reads InfosEchangeReceptionWWZ, so OnInitialized must have run
		/// first.
		/// </summary>
		public string DateEchange
		{
			get { return string.Format(CultureInfo.CurrentCulture, "{0}", InfosEchangeReceptionWWZ.DateEchange.ToShortDateString()) + string.Format(CultureInfo.CurrentCulture, " {0}", InfosEchangeReceptionWWZ.DateEchange.ToLongTimeString()); }
		}

		/// <summary>
		/// Returns an empty string rather than failing when no item is loaded yet, which lets
		/// bindings evaluate before the wizard has an item.
		/// </summary>
		public string CodeDossier
		{
			get
			{
				var codeDossier = string.Empty;
				if (CurrentItem != null)
				{
					codeDossier = CurrentItem.CodeDossier;
				}
				return codeDossier;
			}
		}

		public string VersionGeneration
		{
			get
			{
				var versionGeneration = string.Empty;
				if (CurrentItem != null)
				{
					versionGeneration = CurrentItem.VersionGeneration;
				}
				return versionGeneration;
			}
		}

		public string LibelleDossier
		{
			get { return CurrentItem.LibelleDossier; }
		}

		/// <summary>
		/// Declarations picked in the VAT lookup. They are replaced on lookup OK, and cleared by
		/// RAZListeDeclarationTVA or by unchecking the module on the modules step.
		/// </summary>
		public List<DeclarationTVAEchangesPrest> ListeDeclarationTVASelectionnee { get; set; }

		/// <summary>
		/// Deep copy of the received declarations, taken in CocherModuleParDefaut.
		/// ExisteDeclarationTVAPourListeExercices scans it to decide whether the VAT summary item
		/// is visible.
		/// </summary>
		public List<DeclarationTVAEchangesPrest> ListeDeclarationTVARecues { get; set; }

		public List<SituationEchangesPrest> ListeSituationsSelectionnee { get; set; }

		/// <summary>
		/// Deep copy of the received situations, scanned by ExisteSituationPourListeExercices for
		/// the situations summary visibility.
		/// </summary>
		public List<SituationEchangesPrest> ListeSituationRecue { get; set; }

		/// <summary>
		/// Assigned the received journal list in CocherModuleParDefaut. OnInitialized does not
		/// create it, so it stays null until a WWZ file has passed its control.
		/// </summary>
		public List<JournalEchangesPrest> ListeJournalSelectione { get; set; }

		#endregion

		#region [ Overrides ]
		/// <summary>
		/// Registers ExerciceEchangePrestDataProvider.DescriptionDP for
		/// ExerciceDataProvider.Description, so exercise requests made in this module reach the
		/// provider fed from the file. The lists are created empty so the later Clear,
		/// IsNullOrEmpty and lookup-parameter code never meets null.
		/// </summary>
		public override void OnInitialized()
		{
			base.OnInitialized();
			TranslateFor(ExerciceDataProvider.Description, ExerciceEchangePrestDataProvider.DescriptionDP);
			InfosEchangeReceptionWWZ = new InfosEnteteFichierWWZ();
			InfosEchangeReceptionWWZ.ListeDeclTVARecues = new List<DeclarationTVAEchangesPrest>();
			InfosEchangeReceptionWWZ.ListeExoRecus = new List<ExerciceEchangesPrest>();
			InfosEchangeReceptionWWZ.ListeJournauxRecus = new List<JournalEchangesPrest>();
			InfosEchangeReceptionWWZ.ListeSituationsRecues = new List<SituationEchangesPrest>();
			InfosEchangeReceptionWWZ.ListeAutreDomaineRecus = new List<int>();
			ListeDeclarationTVASelectionnee = new List<DeclarationTVAEchangesPrest>();
			ListeSituationsSelectionnee = new List<SituationEchangesPrest>();
			ListeDeclarationTVARecues = new List<DeclarationTVAEchangesPrest>();
			ListeSituationRecue = new List<SituationEchangesPrest>();
		}

		#endregion

		#region [ DateExercice ]
		/// <summary>
		/// An exercise-2 date edit can move the declarations and situations that fall inside the
		/// exercises, so earlier picks are dropped and must be made again.
		/// </summary>
		private void DateFinExercice2Property_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, DateTime?> e)
		{
			RAZListeDeclarationTVA();
			RAZListeSituation();
		}

		/// <summary>
		/// Same reset as for exercise 2, followed by the hook that lets a derived class recompute
		/// the exercise-2 choice from the new exercise-1 bounds.
		/// </summary>
		private void DateFinExercice1Property_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, DateTime?> e)
		{
			RAZListeDeclarationTVA();
			RAZListeSituation();
			ActualiserChoixExercice2();
		}
		#endregion

		#region [ Evenements ]
		/// <summary>
		/// Each new path gets two new Guid-named working directories, and the file is copied into
		/// the assistant directory. ControlerFormatFichierImporte later reads that copy, so the
		/// Next and Finish checks depend on this step. The exercise cache is emptied because it
		/// described the previous file. In WebService mode nothing happens here.
		/// </summary>
		private void CheminFichierAImporterProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EchangesPrestUI, EchangesPrestUIView, string> e)
		{
			if (ModeReceptionEchangePrest == ModeReceptionEchangePrest.Manuel)
			{
				RepertoireTravailAssistant = EchangePrestUIRulesBase.CreerRepertoireTravailAssistant(Guid.NewGuid());
				RepertoireTravailBrique = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());
				CheckBusinessResult(ReceptionEchangePrestUIRules.CreerFichierDeTravail(RepertoireTravailAssistant, e.CurrentValue));
				InvaliderCacheExercice();
			}
		}

		/// <summary>
		/// New entities take the folder id of the default UI context, so every EchangesPrestUI
		/// created here belongs to the folder currently open.
		/// </summary>
		private void EchangesPrestUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EchangesPrestUI, EchangesPrestUIView> e)
		{
			e.NewEntity.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
		}

		/// <summary>
		/// Lookups open only on the modules step. On other steps, a programmatic change of these
		/// check boxes (for example by CocherModuleParDefaut or the RAZ methods) must not pop up a
		/// dialog.
		/// </summary>
		protected virtual bool EstEtapeOuvertureLookupModuleComplementaire()
		{
			return WizardManager.CurrentStep.Id == EtapeModulesComplementaires;
		}

		/// <summary>
		/// Checking the box opens the VAT lookup and unchecking it clears the picks. The handler
		/// reads e.CurrentValue.Value, so it expects a non-null value.
		/// </summary>
		private void EstDeclarationsTVACocheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, bool?> e)
		{
			if (EstEtapeOuvertureLookupModuleComplementaire())
			{
				if (e.CurrentValue.Value)
				{
					OuvrirLookupHelperDeclarationTva();
				}
				else
				{
					ListeDeclarationTVASelectionnee.Clear();
				}
			}
		}

		/// <summary>
		/// Approvisionnements stays checked only if stocks is being checked and the module-level
		/// EstApprovisionnementsCoche is already true. For example, unchecking stocks always forces
		/// approvisionnements to false, and checking stocks cannot turn it on if the file did not
		/// carry it.
		/// </summary>
		private void EstStocksCocheProperty_Changed1(object sender, UpdatablePropertyChangedEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, bool?> e)
		{
			if (e.CurrentValue.Value && EstApprovisionnementsCoche)
			{
				e.EntityView.EstApprovisionnementsCoche = true;
			}
			else
			{
				e.EntityView.EstApprovisionnementsCoche = false;
			}
		}

		/// <summary>
		/// Mirrors the VAT handler: checking opens the situations lookup, unchecking clears the
		/// picked situations, and both only on the modules step.
		/// </summary>
		private void EstSituationsCocheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, bool?> e)
		{
			if (EstEtapeOuvertureLookupModuleComplementaire())
			{
				if (e.CurrentValue.Value)
				{
					OuvrirLookupHelperSituations();
				}
				else
				{
					ListeSituationsSelectionnee.Clear();
				}
			}
		}

		/// <summary>
		/// Hooked in InitialiserLookupHelper. It gives the lookup the received declarations, the
		/// current picks as the starting selection, the folder and both exercise ranges, so the
		/// lookup can offer and preselect matching items.
		/// </summary>
		private void DeclarationTVALookupEventsManager_Initialize(object sender, InitializeLookupModuleEventArgs<DeclarationTVAReceptionLookupModuleParams> e)
		{
            e.Params.ListeDeclarationTva = InfosEchangeReceptionWWZ.ListeDeclTVARecues;
			e.Params.ListeSelectionInitiale = ListeDeclarationTVASelectionnee;
			e.Params.DossierId = CurrentItem.DossierId;
			e.Params.DateDebutExercice1 = CurrentItem.CriteresExercice.DateDebutExercice1;
			e.Params.DateFinExercice1 = CurrentItem.CriteresExercice.DateFinExercice1;
			e.Params.DateDebutExercice2 = CurrentItem.CriteresExercice.DateDebutExercice2;
			e.Params.DateFinExercice2 = CurrentItem.CriteresExercice.DateFinExercice2;
		}

		/// <summary>
		/// Same as the VAT initialisation but for situations; the folder id is not passed here.
		/// </summary>
		private void SituationsLookupEventsManager_Initialize(object sender, InitializeLookupModuleEventArgs<SituationsReceptionLookupModuleParams> e)
		{
			e.Params.ListeSituations = InfosEchangeReceptionWWZ.ListeSituationsRecues;
			e.Params.ListeSelectionInitiale = ListeSituationsSelectionnee;
			e.Params.DateDebutExercice1 = CurrentItem.CriteresExercice.DateDebutExercice1;
			e.Params.DateFinExercice1 = CurrentItem.CriteresExercice.DateFinExercice1;
			e.Params.DateDebutExercice2 = CurrentItem.CriteresExercice.DateDebutExercice2;
			e.Params.DateFinExercice2 = CurrentItem.CriteresExercice.DateFinExercice2;
		}
		#endregion

		#region [ Methodes ]

		/// <summary>
		/// Runs the base reset first, then clears the lookup's own selected keys so reopening it
		/// does not preselect stale entries. Finally it empties the pick list. The helper may still
		/// be null if no WWZ file was controlled yet, hence the guard.
		/// </summary>
		protected override void RAZListeDeclarationTVA()
		{
			base.RAZListeDeclarationTVA();

			if (LookupHelperDeclarationTva != null && LookupHelperDeclarationTva.SelectedKeys != null)
			{
				LookupHelperDeclarationTva.SelectedKeys.Clear();
			}

			if (!ListeDeclarationTVASelectionnee.IsNullOrEmpty())
			{
				ListeDeclarationTVASelectionnee.Clear();
			}
		}

		/// <summary>
		/// BeginEdit is called on the modules entity before the check box is turned off, so the
		/// change goes through the entity's edit cycle. The helper keys and the picks are cleared
		/// as in the VAT reset.
		/// </summary>
		protected virtual void RAZListeSituation()
		{
			if (CurrentItem != null && CurrentItem.ModulesComplementaires != null)
			{
				CurrentItem.ModulesComplementaires.BeginEdit();
				CurrentItem.ModulesComplementaires.EstSituationsCoche = false;
			}

			if (LookupHelperSituation != null && LookupHelperSituation.SelectedKeys != null)
			{
				LookupHelperSituation.SelectedKeys.Clear();
			}

			if (!ListeSituationsSelectionnee.IsNullOrEmpty())
			{
				ListeSituationsSelectionnee.Clear();
			}
		}

		protected virtual void ActualiserChoixExercice2()
		{
			// bloc virtual, à surcharger dans les classes dérivées
		}

		/// <summary>
		/// Defaults to true and is forwarded to ControlerFichierRecuWWZ. A derived class can return
		/// false for file types whose period need not be checked beforehand.
		/// </summary>
		protected virtual bool EstControlePrealablePeriodeObligatoire(TypeFichierEchangeImporte typeEchange)
		{
			return true;
		}

		/// <summary>
		/// Runs on every Next after the file step passes. The default always succeeds; derived
		/// classes return violations to block navigation.
		/// </summary>
		protected virtual BusinessResult ControlerPeriode(TypeFichierEchangeImporte typeEchange, WizardStepId etape)
		{
			return new BusinessResult();
		}

		/// <summary>
		/// Next starts disabled. On the file step it is enabled only for an existing file whose
		/// working copy is FormatWwXxxx; a COFTW file leaves Next off because CanFinish enables
		/// Finish instead. PageCommentaires always allows Next, and the content, modules and end
		/// steps never do. Any other step asks DonnerDroitAllerAutrePageSuivante.
		/// </summary>
		private void WizardManager_CanNextExecute(object sender, WizardCanExecuteEventArgs e)
		{
			e.CanExecute = false;
			if (WizardManager.CurrentStep != null)
			{
				WizardStepId currentStepId = WizardManager.CurrentStep.Id;
				if (currentStepId == PageChoixFichier)
				{
					if (File.Exists(CurrentItem.CheminFichierAImporter))
					{
						var resultControleFormatFichier = ReceptionEchangePrestUIRules.ControlerFormatFichierImporte(RepertoireTravailAssistant);
						if (resultControleFormatFichier.Value == TypeFichierEchangeImporte.FormatWwXxxx)
						{
							e.CanExecute = true;
						}
						else if (resultControleFormatFichier.IsSuccess)
						{
							e.CanExecute = false;
						}
					}
				}
				else if (currentStepId == AssistantEchangePrestModuleBase.PageCommentaires)
				{
					e.CanExecute = true;
				}
				else if (currentStepId == PageFinTraitement || currentStepId == PageContenuEchange || currentStepId == EtapeModulesComplementaires)
				{
					e.CanExecute = false;
				}
				else
				{
					if (DonnerDroitAllerAutrePageSuivante(currentStepId))
					{
						e.CanExecute = true;
					}
				}
			}
		}

		/// <summary>
		/// Returns Yes when associated documents are not selected. Otherwise the folder preferences
		/// are loaded and merged, so a load failure leaves Value at Yes but IsSuccess false. If the
		/// preference is missing or DocumentsEnLigne is not true and PFD is active on the entity,
		/// the user answers Yes or No. No makes ExecuterImportFormatWWZ skip the import.
		/// </summary>
		private BusinessResult<MessageBoxResult> VerifierPrefDocEnLigne(bool estDocumentsAssociesSelectionne)
		{
			BusinessResult<MessageBoxResult> result = new BusinessResult<MessageBoxResult>() {Value = MessageBoxResult.Yes};
			if (estDocumentsAssociesSelectionne)
			{
				var contextePreference = new ContextePreference()
				                         	{
												IdDossierCourant = CurrentItem.DossierId,
                                                EstDossierCourantEtalon = false,
												EstDossierCourantEtalonStandard = false,
                                                ModeFonctionnement = ModeFonctionnementPreference.ApplicationCourante,
				                         	};
				var resultPref = ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerAggregatPreferenceValeur(contextePreference, CurrentItem.DossierId);
				result.Merge(resultPref);
				if (result.IsSuccess)
				{
					if (resultPref.Value == null || resultPref.Value.PreferenceValeurEsclave?.DocumentsEnLigne != true)
					{
						if (CurrentItem.UpdatingEntity.EstPfdActive)
						{
							result.Value = DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.AssistantReceptionEchangePrestModuleBase.MessageAvertissementPrefDocEnLigne"), MessageBoxButton.YesNo);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The finish handler chooses between the two import paths, saves the import directory,
		/// reloads caches and closes the wizard only when everything passed. It shows the report in
		/// Manuel mode and keeps the working directories unless e.Success is true.
		/// </summary>
		private void WizardManager_FinishExecuted(object sender, WizardFinishEventArgs e)
		{
			BusinessResult result = new BusinessResult();
			ModeIntegrationEchangePrest = ModeIntegrationEchangePrest.EnregistrementBase;
			try
			{
				// Gates the cache reload and WizardManager.Stop. Any path that sets it false
				// leaves the wizard open on its current step.
				var isEcriSupprimeesSurExoEchange = true;
				if (TypeFichierImporte == TypeFichierEchangeImporte.FormatWwXxxx && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Individuel)
				{
					// The backup result is merged into result. A failed backup therefore makes the
					// IsSuccess test after the preferences load false, and nothing is imported.
					result.Merge(EchangeManagerBase.LancerSauvegardeAvantReception());
					// e.Success takes the VAT-reception validation. When it is false no import
					// runs, the wizard stays open, and the finally block keeps the working
					// directories.
					e.Success = ReceptionEchangePrestUIRules.ValiderReceptionDeclarationTVA(CurrentItem.UpdatingEntity);
					isEcriSupprimeesSurExoEchange = e.Success;
					if (e.Success)
					{
						Wait.EnableWaitStatus();
						try
						{
							// Maj des parametres
							var gestionnaireMaj = new GestionnaireMajParametrageEchangeClient(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier);

							// Preferences are loaded for the entity's folder so
							// MajPreferenceDossierWWZ can update them from the file.
							// InfosEchangeReceptionWWZ.EstGestionGereeParDossier is passed along
							// with them.
							var resultPref = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(CurrentItem.UpdatingEntity.DossierId);
							result.Merge(resultPref);
							if (result.IsSuccess)
							{
								result.Merge(EchangesRules.MajPreferenceDossierWWZ(gestionnaireMaj, resultPref.Value, InfosEchangeReceptionWWZ.EstGestionGereeParDossier));
								if (result.IsSuccess)
								{
									// Maj dossier;
									result.Merge(ExecuterImportFormatWWZ());
									if (result.IsSuccess)
									{
										var parametresEchangePrest = new ParametresEchangePrest()
																	 	{
																			DossierId = CurrentItem.DossierId,
																			NumeroVersionDestinataire = new Version(InfosEchangeReceptionWWZ.VersionGeneration)
																	 	};

										result.Merge(ServiceProviderHelper<IEchangePrestService>.Instance.EnregistrerParametresEchangePrest(parametresEchangePrest));


										// The collaborative revision date is shown in the menu
										// only when not running as the provider version.
										if (!EchangeManagerBase.EstVersionPrestataire)
										{
											InfosDiversesMenu.Instance.DateRevisionCollaboratif = InfosEchangeReceptionWWZ.DateRevisionCollaboratif.ToShortDateString();
										}
									}
								}
							}
						}
						finally
						{
							Wait.DisableWaitStatus();
						}
					}
				}
				else
				{
					// When finishing from the file step, the working copy's format is checked
					// again. From later steps an empty success is used. A failed check is shown by
					// CheckBusinessResult and blocks the wizard from closing.
					BusinessResult resultcheckbusinessResult;
				    resultcheckbusinessResult = WizardManager.CurrentStep.Id == PageChoixFichier ?
                        ReceptionEchangePrestUIRules.ControlerFormatFichierImporte(RepertoireTravailAssistant) : new BusinessResult();

				    if (CheckBusinessResult(resultcheckbusinessResult))
					{
						result.Merge(ExecuterImportFormatCOFTW());

						if (result.IsSuccess)
						{
							// The COFTW path asks the service to reset the destination version,
							// where the WWZ path stores an explicit version.
							var parametresEchangePrest = new ParametresEchangePrest()
							{
								DossierId = CurrentItem.DossierId,
								ReinitialiserVersionDestinataire = true
							};
							result.Merge(ServiceProviderHelper<IEchangePrestService>.Instance.EnregistrerParametresEchangePrest(parametresEchangePrest));
						}
					}
					else
					{
						isEcriSupprimeesSurExoEchange = false;
					}
				}
				// Runs whether or not the import succeeded, so the next manual reception reopens
				// the same directory.
				SauvegardeParametersEchangesPrestataires();
				if (isEcriSupprimeesSurExoEchange && result.IsSuccess)
				{
					EchangeManagerBase.RechargerLesCaches(ModeIntegrationEchangePrest, this);
					WizardManager.Stop();
				}
				// The report is shown only in Manuel mode and only when e.Success is true. On the
				// WWZ path that is the VAT-validation outcome; the COFTW branch does not assign
				// it.
				if (e.Success && ModeReceptionEchangePrest == ModeReceptionEchangePrest.Manuel)
				{
					result.Merge(EchangeManagerBase.AfficherRapportSuivantIdFonctionnel(IdentifiantRapport, TypeRapportAffiche.RapportLu, EchangesRules.DonnerTypeTraitement(Appelant)));
				}
				// Results carrying a FichierVide violation are not shown through
				// CheckBusinessResult; any other error or warning is.
				if (!result.HasViolations(COBusinessErrorKinds.FichierVide))
				{
					CheckBusinessResult(result);
				}
			}
			finally
			{
				// The working directories are deleted only on success, so a failed finish keeps
				// the copied file for another attempt. A cancel removes them through
				// CancelExecuted.
				if (e.Success)
				{
					EchangePrestUIRulesBase.SuppressionDesRepertoiresDeTravail(RepertoireTravailBrique, RepertoireTravailAssistant);
				}
			}
		}

		/// <summary>
		/// Stores the folder of the imported file with a trailing backslash. For example,
		/// D:\Import\recu.zip stores D:\Import\. Nothing is saved in WebService mode.
		/// </summary>
		private void SauvegardeParametersEchangesPrestataires()
		{
			if (ModeReceptionEchangePrest == ModeReceptionEchangePrest.Manuel)
			{
				ParametersEchangesPrestataires.Default.RepertoireEchangePrest = Path.GetDirectoryName(CurrentItem.CheminFichierAImporter) + "\\";
				ParametersEchangesPrestataires.Default.Save();
			}
		}

		/// <summary>
		/// Coming back to the file step replaces the item with a fresh one. Only the file path is
		/// kept. Criteria are new, the contract, loan and fixed-asset modules are set to
		/// DemarreModule, and folder rights are reapplied from the installed licence. A second pass
		/// through the later steps therefore starts from clean choices.
		/// </summary>
		private void WizardManager_AfterPrevious(object sender, EventArgs e)
		{
			WizardStepId pageSuivante = WizardManager.CurrentStep.Id;
			if (pageSuivante == PageChoixFichier)
			{
				// soit retour en arrière, soit première passage suite à PreparerReceptionManuelle
                var updatingItem = new EchangesPrestUI
			                       	{
			                       		CheminFichierAImporter = CurrentItem.CheminFichierAImporter,
										CriteresSelectionFiltres = new CriteresSelectionFiltresEchangesPrestUI(),
										CriteresAvances = new CriteresAvancesEchangePrestUI(),
										CriteresExercice = new CriteresExerciceEchangesPrestUI(),
			                       		ModulesComplementaires = new ModulesComplementairesEchangesPrestUI()
			                       		                         	{
			                       		                         		TypeDonneesContratsSelectionne = ModeMajModule.DemarreModule,
			                       		                         		TypeDonneesEmpruntsSelectionne = ModeMajModule.DemarreModule,
			                       		                         		TypeDonneesImmosSelectionne = ModeMajModule.DemarreModule
			                       		                         	},
										DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
										EstIntegrerEcriAjoutModifSupprCoche = true
			                       	};
				EchangePrestUIRulesBase.InitialiserDroitsModules(updatingItem, ClientContext.Current.InstalledLicence.Modules);
				CurrentItem.SetValues(updatingItem, true);
			}
			MiseAJourSignetEchange(pageSuivante);
		}

		/// <summary>
		/// This handler performs the move itself with GotoStep. WizardManager.CurrentStep is still
		/// the step being left when it runs, and that id goes to DonnerPageSuivante as the current
		/// step.
		/// </summary>
		private void WizardManager_NextExecuted(object sender, EventArgs e)
		{
			var controlePeriode = true;
			// Obtenir le fichier. S'il est en 13.xxx, afficher les exercices dans le contenu de l'échange et les cocher par défaut.
			WizardStepId pageSuivante = WizardManager.CurrentStep.Id;
			// On the file step the working copy's format is detected and stored in
			// TypeFichierImporte. For a WWZ file, the signature and content control also runs.
			// controlePeriode becomes false if the control reports errors or returns false.
			if (pageSuivante == PageChoixFichier)
			{
				BusinessResult<TypeFichierEchangeImporte> controleFormatFichier = ReceptionEchangePrestUIRules.ControlerFormatFichierImporte(RepertoireTravailAssistant);

				if (CheckBusinessResult(controleFormatFichier))
				{
					TypeFichierImporte = controleFormatFichier.Value;
                    if (CurrentItem != null && CurrentItem.UpdatingEntity != null && TypeFichierImporte == TypeFichierEchangeImporte.FormatWwXxxx)
					{
						var result = ControlerFichierFormatWWZ();
                        controlePeriode = CheckBusinessResult(result) && result.Value;
					}
				}
			}

			// In WebService mode a failed period control shows a warning dialog with all violation
			// messages. In manual mode it goes through CheckBusinessResult. In both cases a
			// failure stops navigation.
			if (controlePeriode)
			{
				BusinessResult result = ControlerPeriode(TypeFichierImporte, pageSuivante);
				controlePeriode = result.IsSuccess;
				if (ModeReceptionEchangePrest == ModeReceptionEchangePrest.WebService)
				{
					if (!result.IsSuccess)
						DialogBox.Warning(result.GetAllViolationMessages());
				}
				else
				{
					CheckBusinessResult(result);
				}
			}

			if (controlePeriode)
			{
				// A successful result with a null step keeps the wizard where it is. Otherwise it
				// moves and updates the help bookmark.
				BusinessResult<WizardStepId> resultGotoStep = DonnerPageSuivante(pageSuivante, TypeFichierImporte);
                if (CheckBusinessResult(resultGotoStep) && resultGotoStep.Value != null)
				{
					WizardManager.GotoStep(resultGotoStep.Value);
					MiseAJourSignetEchange(resultGotoStep.Value);
				}
			}
		}

		/// <summary>
		/// Maps the step to a help-bookmark resource key. Steps not listed leave SignetEchange
		/// unchanged. PageContenuEchange and EtapeContenuEchange share one key.
		/// </summary>
		private void MiseAJourSignetEchange(WizardStepId pagesuivante)
		{
			if (pagesuivante == PageChoixFichier)
			{
                SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_recevoir_fichier");
			}
			if (pagesuivante == AssistantEchangePrestModuleBase.PageCommentaires)
			{
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_recevoir_comm");
			}
			else if (pagesuivante == PageContenuEchange)
			{
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_recevoir_contenu");
			}
			if (pagesuivante == PageFinTraitement)
			{
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_recevoir_traitement");
			}
			if (pagesuivante == AssistantReceptionPrestEchangePrestModule.EtapeContenuEchange)
			{
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_recevoir_contenu");
			}
			if (pagesuivante == AssistantReceptionPrestEchangePrestModule.EtapeCriteresSelection)
			{
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_recevoir_information");
			}
			if (pagesuivante == EtapeModulesComplementaires)
			{
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_recevoir_modules");
			}
		}

		/// <summary>
		/// Without a current step, an empty step id is compared, which matches no step, so Finish
		/// stays disabled. On the file step Finish is the counterpart of Next: it is allowed only
		/// for an existing COFTW file. The content and modules steps always allow finishing.
		/// </summary>
		private void WizardManager_CanFinishExecute(object sender, WizardCanExecuteEventArgs e)
		{
			var pageSuivante = new WizardStepId("");
			if (WizardManager.CurrentStep != null)
			{
				pageSuivante = WizardManager.CurrentStep.Id;
			}
			e.CanExecute = false;
			if (pageSuivante == PageChoixFichier)
			{
				var controleFormatFichier = ReceptionEchangePrestUIRules.ControlerFormatFichierImporte(RepertoireTravailAssistant);
				if (controleFormatFichier.IsSuccess)
				{
                    e.CanExecute = File.Exists(CurrentItem.CheminFichierAImporter) && controleFormatFichier.Value == TypeFichierEchangeImporte.FormatCOFTW;
				}
			}
			else if (pageSuivante == PageContenuEchange || pageSuivante == EtapeModulesComplementaires)
			{
				e.CanExecute = true;
			}
		}

		/// <summary>
		/// Previous is disabled only in WebService mode on PageCommentaires, which is the first
		/// page in that mode (see DeplacerSurPremierePageAssistant).
		/// </summary>
		private void WizardManager_CanPreviousExecute(object sender, WizardCanExecuteEventArgs e)
		{
			e.CanExecute = ModeReceptionEchangePrest != ModeReceptionEchangePrest.WebService ||
						   WizardManager.CurrentStep.Id != PageCommentaires;
		}

		private void WizardManager_CancelExecuted(object sender, WizardFinishEventArgs e)
		{
			EchangePrestUIRulesBase.SuppressionDesRepertoiresDeTravail(RepertoireTravailBrique, RepertoireTravailAssistant);
		}
		#endregion

		#region Lookup
		/// <summary>
		/// Both helpers stay null until CocherModuleParDefaut calls InitialiserLookupHelper. The
		/// RAZ methods check for null for this reason.
		/// </summary>
		private LookupHelper _lookupHelperSituation;

		private LookupHelper _lookupHelperDeclarationTva;

		public LookupHelper LookupHelperSituation
		{
			get { return _lookupHelperSituation; }
		}

		/// <summary>
		/// Each call creates a new multi-selection helper for the situations lookup kind, replacing
		/// any earlier one.
		/// </summary>
		protected void InitialiserLookupHelperSituation()
		{
			_lookupHelperSituation = LookupHelper.CreateHelper();
			_lookupHelperSituation.KindId = "CO.Periodes.SituationsReceptionLookupKind";
			_lookupHelperSituation.IsMultiSelection = true;
		}

		/// <summary>
		/// OK replaces the picks with the lookup's selected keys. Cancel with no earlier picks
		/// unchecks the module so the box matches an empty selection; cancel with earlier picks
		/// keeps both.
		/// </summary>
		protected void OuvrirLookupHelperSituations()
		{
			if (DialogResult.OK == LookupHelperSituation.ShowDialog())
			{
				ListeSituationsSelectionnee = LookupHelperSituation.SelectedKeys as List<SituationEchangesPrest>;
			}
			else
			{
				if (ListeSituationsSelectionnee.IsNullOrEmpty())
				{
					CurrentItem.BeginEdit();
					CurrentItem.ModulesComplementaires.EstSituationsCoche = false;
				}
			}
		}

		public LookupHelper LookupHelperDeclarationTva
		{
			get { return _lookupHelperDeclarationTva; }
		}

		protected void InitialiserLookupHelperDeclarationTva()
		{
			_lookupHelperDeclarationTva = LookupHelper.CreateHelper();
			_lookupHelperDeclarationTva.KindId = "CO.TVA.DeclarationsTVAReceptionLookupKind";
			_lookupHelperDeclarationTva.IsMultiSelection = true;
		}

		/// <summary>
		/// On OK, besides storing the picks, the entries selection is switched on, so picking
		/// declarations also selects entries. Cancel behaves as for situations.
		/// </summary>
		protected void OuvrirLookupHelperDeclarationTva()
		{
			if (DialogResult.OK == LookupHelperDeclarationTva.ShowDialog())
			{
				ListeDeclarationTVASelectionnee = LookupHelperDeclarationTva.SelectedKeys as List<DeclarationTVAEchangesPrest>;
				CurrentItem.CriteresSelectionFiltres.BeginEdit();
				CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne = true;
			}
			else
			{
				if (ListeDeclarationTVASelectionnee.IsNullOrEmpty())
				{
					CurrentItem.BeginEdit();
					CurrentItem.ModulesComplementaires.EstDeclarationsTVACoche = false;
				}
			}
		}
		#endregion

		#region [ Commandes ]
		public ViewCommand SelectionnerRepertoireCommand
		{
			get { return GetValue(SelectionnerRepertoireCommandProperty); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantReceptionEchangePrestModuleBase> SelectionnerRepertoireCommandProperty = new ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantReceptionEchangePrestModuleBase>("SelectionnerRepertoireCommand",
			SelectionnerRepertoireCommandProperty_Execute);

		/// <summary>
		/// Opens the file dialog at the current path. A chosen file is written to
		/// CheminFichierAImporter, which in Manuel mode triggers the working-copy creation.
		/// </summary>
		private static void SelectionnerRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantReceptionEchangePrestModuleBase> e)
		{
			var openFileDialog = new System.Windows.Forms.OpenFileDialog
			                     	{
			                     		InitialDirectory = e.EntityView.CurrentItem.CheminFichierAImporter,
			                     		FilterIndex = 1,
			                     		RestoreDirectory = true,
			                     		Filter = DonnerFiltreFenetreDialogueRepertoire(e.EntityView.Appelant)
			                     	};
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				e.EntityView.CurrentItem.CheminFichierAImporter = openFileDialog.FileName;
			}
		}

		/// <summary>
		/// Import-entries and consolidation callers get one extension filter. Other callers get the
		/// standard filter when interop is allowed and the FAH filter otherwise. The all-files pair
		/// is always appended with "|", so each resource must be a WinForms description|pattern
		/// pair.
		/// </summary>
		private static string DonnerFiltreFenetreDialogueRepertoire(TypeAppelantEchange appelant)
		{
			string filtre;
			if (appelant == TypeAppelantEchange.ConsolidationCombineeDossier || appelant == TypeAppelantEchange.ImportEcritures)
			{
				filtre = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ExtensionAutoriseeImportEcriture", CultureInfo.CurrentUICulture);
			}
			else
			{
				filtre = ApplicationHelper.EstInteropAutorise ? ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ExtensionAutorisee", CultureInfo.CurrentUICulture) : ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ExtensionAutoriseeImportFAH", CultureInfo.CurrentUICulture);
			}
			filtre += "|" + ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ExtensionTout", CultureInfo.CurrentUICulture);
			return filtre;
		}

		public ViewCommand OuvrirListeDeclarationsTVACommand
		{
			get { return GetValue(OuvrirListeDeclarationsTVACommandProperty); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantReceptionEchangePrestModuleBase> OuvrirListeDeclarationsTVACommandProperty = new ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantReceptionEchangePrestModuleBase>("OuvrirListeDeclarationsTVACommand",
			OuvrirListeDeclarationsTVACommandProperty_Execute);

		private static void OuvrirListeDeclarationsTVACommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantReceptionEchangePrestModuleBase> e)
		{
			e.EntityView.OuvrirLookupHelperDeclarationTva();
		}

		public ViewCommand OuvrirListeSituationsCommand
		{
			get { return GetValue(OuvrirListeSituationsCommandProperty); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantReceptionEchangePrestModuleBase> OuvrirListeSituationsCommandProperty = new ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewCommandProperty<AssistantReceptionEchangePrestModuleBase>("OuvrirListeSituationsCommand",
			OuvrirListeSituationsCommandProperty_Execute);

		private static void OuvrirListeSituationsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AssistantReceptionEchangePrestModuleBase> e)
		{
			e.EntityView.OuvrirLookupHelperSituations();
		}
		#endregion

		#region [ Validation ]
		/// <summary>
		/// Returns true if any received declaration's date, compared by date only, falls within an
		/// exercise with both bounds set. Bounds count as inside, so a declaration dated on an
		/// exercise's last day matches. Exercise 1 is scanned before exercise 2.
		/// </summary>
		private bool ExisteDeclarationTVAPourListeExercices()
		{
			if (CurrentItem != null && CurrentItem.CriteresExercice != null)
			{
				if (CurrentItem.CriteresExercice.DateDebutExercice1.HasValue && CurrentItem.CriteresExercice.DateFinExercice1.HasValue)
				{
					foreach (DeclarationTVAEchangesPrest declarationTVAEchangesPrest in ListeDeclarationTVARecues)
					{
						if (DateHelper.ComparesDates(declarationTVAEchangesPrest.DateDeclaration, CurrentItem.CriteresExercice.DateDebutExercice1, DateComparisonType.DateOnly) >= 0 &&
							DateHelper.ComparesDates(declarationTVAEchangesPrest.DateDeclaration, CurrentItem.CriteresExercice.DateFinExercice1, DateComparisonType.DateOnly) <= 0)
							return true;
					}
				}
				if (CurrentItem.CriteresExercice.DateDebutExercice2.HasValue && CurrentItem.CriteresExercice.DateFinExercice2.HasValue)
				{
					foreach (DeclarationTVAEchangesPrest declarationTVAEchangesPrest in ListeDeclarationTVARecues)
					{
						if (DateHelper.ComparesDates(declarationTVAEchangesPrest.DateDeclaration, CurrentItem.CriteresExercice.DateDebutExercice2, DateComparisonType.DateOnly) >= 0 &&
							DateHelper.ComparesDates(declarationTVAEchangesPrest.DateDeclaration, CurrentItem.CriteresExercice.DateFinExercice2, DateComparisonType.DateOnly) <= 0)
							return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// A situation matches only if its whole span fits inside one exercise: DtDebut on or after
		/// the start and DtFin on or before the end. A situation spanning both exercises matches
		/// neither.
		/// </summary>
		private bool ExisteSituationPourListeExercices()
		{
			if (CurrentItem != null && CurrentItem.CriteresExercice != null)
			{
				if (CurrentItem.CriteresExercice.DateDebutExercice1.HasValue && CurrentItem.CriteresExercice.DateFinExercice1.HasValue)
				{
					foreach (SituationEchangesPrest situationEchangesPrest in ListeSituationRecue)
					{
						if (DateHelper.ComparesDates(situationEchangesPrest.DtDebut, CurrentItem.CriteresExercice.DateDebutExercice1, DateComparisonType.DateOnly) >= 0 &&
							DateHelper.ComparesDates(situationEchangesPrest.DtFin, CurrentItem.CriteresExercice.DateFinExercice1, DateComparisonType.DateOnly) <= 0)
							return true;
					}
				}
				if (CurrentItem.CriteresExercice.DateDebutExercice2.HasValue && CurrentItem.CriteresExercice.DateFinExercice2.HasValue)
				{
					foreach (SituationEchangesPrest situationEchangesPrest in ListeSituationRecue)
					{
						if (DateHelper.ComparesDates(situationEchangesPrest.DtDebut, CurrentItem.CriteresExercice.DateDebutExercice2, DateComparisonType.DateOnly) >= 0 &&
							DateHelper.ComparesDates(situationEchangesPrest.DtFin, CurrentItem.CriteresExercice.DateFinExercice2, DateComparisonType.DateOnly) <= 0)
							return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Default refuses Next on steps the base does not know; derived classes open their own
		/// steps here.
		/// </summary>
		protected virtual bool DonnerDroitAllerAutrePageSuivante(WizardStepId etapeCourante)
		{
			return false;
		}
		#endregion

		#region [ Echanges COFTW ]

		public BusinessResult ExecuterImportFormatCOFTW()
		{
			// Works on the entity being edited, so the header values copied below reach the view
			// once editing is committed.
			var echangesPrestUI = CurrentItem.UpdatingEntity;
			BusinessResult result = new BusinessResult();
			int tailleCompteFichier = 0;
            bool isEcriSupprimeesSurExoEchange = true;
			try
			{
				// Reads the COFTW header from the working directory. On failure the else branch
				// writes a treatment report, keeps the rejection file and deletes the import file.
				var headerResult = ReceptionEchangePrestRules.ExtraireInfosReceptionFormatCOFTW(RepertoireTravailAssistant, CurrentItem.CheminFichierAImporter);
				result.Merge(headerResult);
				if (result.IsSuccess)
				{
					var headerInfo = headerResult.Value;
					// Recopie des infos depuis InfosEnteteFichier
					echangesPrestUI.Destinataire = headerInfo.Destinataire;
					echangesPrestUI.CodeDossier = headerInfo.CodeDossier;
					echangesPrestUI.LibelleDossier = headerInfo.LibelleDossier;
					echangesPrestUI.CriteresAvances.EstComptesModifiable = headerInfo.EstComptesModifiable;
					echangesPrestUI.CriteresAvances.EstJournauxModifiable = headerInfo.EstJournauxModifiable;
					echangesPrestUI.CriteresAvances.EstTvaModifiable = headerInfo.EstTvaModifiable;
					// The prorata and analytic settings are editable or selected only when the
					// analytic module is available, whatever the file says.
					echangesPrestUI.CriteresAvances.EstEclaterProrataModifiabe = headerInfo.EstEclaterProrataModifiable && echangesPrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible;
					echangesPrestUI.CriteresAvances.EstParametrageAnalytiqueModifiable = headerInfo.EstParametrageAnalytiqueModifiable && echangesPrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible;
					echangesPrestUI.CriteresAvances.EstCommentairesSelectionne = headerInfo.EstCommentairesSelectionne;
					echangesPrestUI.CriteresAvances.EstParametrageAnalytiqueSelectionne = headerInfo.EstParametrageAnalytiqueSelectionne && echangesPrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible;
					tailleCompteFichier = headerInfo.TailleCompte;
					echangesPrestUI.CriteresExercice.DateDebutExercice1 = headerInfo.DateDebutExercice1;
					echangesPrestUI.CriteresExercice.DateFinExercice1 = headerInfo.DateFinExercice1;
					echangesPrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee = headerInfo.EstSuppressionEcrituresDestinataireExercice1Cochee;
					echangesPrestUI.CriteresExercice.DateDebutExercice2 = headerInfo.DateDebutExercice2;
					echangesPrestUI.CriteresExercice.DateFinExercice2 = headerInfo.DateFinExercice2;
					echangesPrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice2Cochee = headerInfo.EstSuppressionEcrituresDestinataireExercice2Cochee;
					InfosEchangeReceptionWWZ.ListeJournauxRecus = headerInfo.ListeJournauxRecus;
					InfosEchangeReceptionWWZ.ListeExoRecus = headerInfo.ListeExoRecus;
					ExisteLigneExerciceDansFichier = headerInfo.ExisteLigneExerciceDansFichier;
					// The exercise cache is filled before ControlerFichierRecuCOFTW, so exercise
					// lookups made during that control see the file's exercises. Its Value decides
					// whether integration proceeds.
					RemplirCacheExercice();
					var result2 = ReceptionEchangePrestUIRules.ControlerFichierRecuCOFTW(headerInfo, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ModeReceptionEchangePrest);
					isEcriSupprimeesSurExoEchange = result2.Value;
					result.Merge(result2);
				}
				else
				{
                    isEcriSupprimeesSurExoEchange = false;
					using (var gestionnaireRapportTraitement = new EchangeCOFTWManager(IdentifiantRapport, Appelant))
					{
						gestionnaireRapportTraitement.InitialiserRapportTraitement(new System.IO.FileInfo(CurrentItem.CheminFichierAImporter));
						gestionnaireRapportTraitement.OnNext(headerResult);
						result.Merge(gestionnaireRapportTraitement.ClotureRapport());
						result.Merge(gestionnaireRapportTraitement.RecupererFichierRejetDepuisRepertoireBrique(RepertoireTravailBrique, CurrentItem.CheminFichierAImporter));
						result.Merge(gestionnaireRapportTraitement.SupprimerFichier(new System.IO.FileInfo(UpdatingEntity.CurrentItem.CheminFichierAImporter)));
					}
				}
			}
			catch (FormatException e)
			{
				// A malformed file becomes an error in the result. integration is then skipped by
				// the IsSuccess test below, even though the flag is still true.
				result.AddError(0, "ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FormatFichierIncorrect", e.Message);
			}
            if (result.IsSuccess && isEcriSupprimeesSurExoEchange)
            {
                Wait.EnableWaitStatus();
                try
                {
                    // Files are moved into the brique directory before the definition is built,
                    // and IntegrationFichierCOFTW reads them from there.
                    ReceptionEchangePrestUIRules.TransfererFichiersDansRepertoireBrique(TypeFichierImporte, RepertoireTravailAssistant, RepertoireTravailBrique);
                    var definitionFormatCOFTWEchangePrest = ReceptionEchangePrestUIRules.InitialiserDefinitionFormatCOFTW(CurrentItem.UpdatingEntity, this, ExisteLigneExerciceDansFichier, InfosEchangeReceptionWWZ.ListeJournauxRecus);
                    definitionFormatCOFTWEchangePrest.CodeUtilisateurCourant = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                    definitionFormatCOFTWEchangePrest.EstEchangeAvecV1260 = ReceptionEchangePrestUIRules.EstFichierCOFTWInclusDansWWZ(RepertoireTravailAssistant);
                    // The account length from the header is passed so integration can match
                    // accounts written at the file's length against the folder's.
                    definitionFormatCOFTWEchangePrest.TailleCompteFichier = tailleCompteFichier;
                    using (var gestionnaireRapportTraitement = new EchangeCOFTWManager(IdentifiantRapport, Appelant, echangesPrestUI.CodeDossier))
                    {
                        gestionnaireRapportTraitement.InitialiserRapportTraitement(new System.IO.FileInfo(CurrentItem.CheminFichierAImporter));
                        gestionnaireRapportTraitement.IntegrationFichierCOFTW(RepertoireTravailBrique, definitionFormatCOFTWEchangePrest);
                        result.Merge(Notifieur.CloturerRapport());
                        result.Merge(gestionnaireRapportTraitement.SupprimerFichier(new System.IO.FileInfo(UpdatingEntity.CurrentItem.CheminFichierAImporter)));
                        result.Merge(gestionnaireRapportTraitement.RecupererFichierRejetDepuisRepertoireBrique(RepertoireTravailBrique, CurrentItem.CheminFichierAImporter));
                    }
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
            // The exercise cache is emptied and a reception notification is sent whatever the
            // outcome. Later exercise lookups no longer see this file's exercises.
            InvaliderCacheExercice();
			NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ReceptionEchanges, TypeUrgenceMessageNotification.None);
			NotificationManager.EnvoyerMessages();
			return result;
		}

		#endregion

		#region [ Echanges WWZ ]

		/// <summary>
		/// Returns the signature check unchanged when it fails or the container cannot be read. A
		/// valid signature with an unreadable container still comes back as success with Value
		/// true. On a passing content control, defaults are checked and copied to the item. On a
		/// failing one, the exercise cache just filled is emptied.
		/// </summary>
		public BusinessResult<bool> ControlerFichierFormatWWZ()
		{
			ExisteLigneExerciceDansFichier = true;
			var resultControleSignature = EchangesRules.ControlerSignature(RepertoireTravailAssistant);
			if (resultControleSignature.IsSuccess && resultControleSignature.Value)
			{
				var containerRootDescription = GestionnaireFichierEnteteEchangeRules.DeserialiserContainerRootDansWWZPourEchangePrest(RepertoireTravailAssistant);
				if (containerRootDescription != null)
				{
					var echangesPrestUI = CurrentItem.UpdatingEntity;
					ReceptionEchangePrestUIRules.ExtraireInfosReceptionFormatWWZ(containerRootDescription, InfosEchangeReceptionWWZ, echangesPrestUI);
					RemplirCacheExercice();
					resultControleSignature = ReceptionEchangePrestUIRules.ControlerFichierRecuWWZ(echangesPrestUI, InfosEchangeReceptionWWZ, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ModeReceptionEchangePrest, ExisteLigneExerciceDansFichier, EstControlePrealablePeriodeObligatoire(TypeFichierImporte));
					if (resultControleSignature.IsSuccess && resultControleSignature.Value)
					{
						CocherModuleParDefaut(echangesPrestUI);
						CurrentItem.SetValues(echangesPrestUI, true);
					}
					else
						InvaliderCacheExercice();
				}
			}
			return resultControleSignature;
		}

		/// <summary>
		/// Asks for the online-document confirmation first. Answering No returns a success with
		/// nothing imported and no notification sent.
		/// </summary>
		public BusinessResult ExecuterImportFormatWWZ()
		{
			BusinessResult result = new BusinessResult();

			var definitionFormatWwz = InitialiserDefinitionFormatWWZ();

			var resultEchangeAvecDocAssocie = VerifierPrefDocEnLigne(definitionFormatWwz.EstDocumentsAssociesSelectionne);
			result.Merge(resultEchangeAvecDocAssocie);

			if (result.IsSuccess && resultEchangeAvecDocAssocie.Value == MessageBoxResult.Yes)
			{
				// The definition gets the account size, generation and file versions, and user
				// code. The versions are parsed with new Version and must be dotted numeric
				// strings.
				definitionFormatWwz.TailleCompteFichier = InfosEchangeReceptionWWZ.TailleCompte;
				definitionFormatWwz.VersionGeneration = new Version(InfosEchangeReceptionWWZ.VersionGeneration);
				definitionFormatWwz.VersionFichier = new Version(InfosEchangeReceptionWWZ.VersionFichier);
				definitionFormatWwz.CodeUtilisateurCourant = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                // Major and minor are compared as a combined version. Generation 12.5 against
                // application 13.2 gives false, because major 12 < 13. Generation 14.0 against
                // 13.2 gives true, through the major.
                bool estModeMajGereeParEssaim = definitionFormatWwz.VersionGeneration.Major > Lanlavik.Progiciel.Windows.Application.Current.ApplicationVersion.Major ||
                                                (definitionFormatWwz.VersionGeneration.Major == Lanlavik.Progiciel.Windows.Application.Current.ApplicationVersion.Major &&
                                                definitionFormatWwz.VersionGeneration.Minor > Lanlavik.Progiciel.Windows.Application.Current.ApplicationVersion.Minor);
                // Decides the branch below: true means the reference save is only moved to the MAJ
                // directory instead of being written to the database.
                bool forcerDeplacementEtalonDansMAJ = ReceptionEchangePrestRules.DeplacerSauvegardeEtalonDansMAJ(RepertoireTravailAssistant, ApplicationHelper.CheminRepertoireMajBase, EchangeManagerBase.EstVersionPrestataire, estModeMajGereeParEssaim, ApplicationHelper.EstModeFAH);
                var gestionnaireMajClientEchange = new GestionnaireMajParametrageEchangeClient(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier);
                result.Merge(EchangesRules.MajInfosDossierAvantReceptionWWZ(InfosEchangeReceptionWWZ, gestionnaireMajClientEchange));

                // The perimeter uses the client domain id when the folder runs as the provider
                // version, and the provider domain id otherwise.
                var domainesId = gestionnaireMajClientEchange.EstVersionPrestataire ? InfosEchangeReceptionWWZ.DomaineClientId : InfosEchangeReceptionWWZ.DomainePrestId;
                result.Merge(GestionnaireDefinitionEchangeRules.CompleterDefinitionPerimetresIds(definitionFormatWwz, InstanceFor<FournisseurDonneesEchanges>(FournisseurDonneesEchanges.DefaultDescription), domainesId));

				if (result.IsSuccess)
				{
					if (forcerDeplacementEtalonDansMAJ)
					{
						// Cas collaboratif => on recopie juste les XML dans le répertoire MAJ.
						ModeIntegrationEchangePrest = ModeIntegrationEchangePrest.MiseAJourFichiersMaj;
						// Builds the WWDZ package into the MAJ directory from the import file and
						// working directory. No data is written to the database on this branch,
						// and ModeIntegrationEchangePrest records that.
						ReceptionEchangePrestRules.ConstruireWWDZ(definitionFormatWwz, CurrentItem.CheminFichierAImporter, RepertoireTravailAssistant, ApplicationHelper.CheminRepertoireMaj,
							EchangeManagerBase.RepertoireDossier.FullName, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier, ApplicationHelper.EstModeFAH);
					}
					else
					{
						ModeIntegrationEchangePrest = ModeIntegrationEchangePrest.EnregistrementBase;
						//transfert des fichiers de brique
						ReceptionEchangePrestUIRules.TransfererFichiersDansRepertoireBrique(TypeFichierImporte, RepertoireTravailAssistant, RepertoireTravailBrique);
						// With trace mode on, the definition and the brique files are written out
						// before integration, to help diagnose a reception.
						if (EchangePrestataireDebugHelper.ModeTraceActif)
						{
							EchangePrestataireDebugHelper.TracerDefinitionReception(definitionFormatWwz);
							EchangePrestataireDebugHelper.TracerFichierEchangeReception(RepertoireTravailBrique.FullName, TypeFichierImporte);
						}

                        using (var gestionnaireRapportTraitement = new EchangeWWZManager(IdentifiantRapport, TypeAppelantEchange.DialoguePrestataire))
						{
							gestionnaireRapportTraitement.InitialiserRapportTraitement(new System.IO.FileInfo(CurrentItem.CheminFichierAImporter));
							gestionnaireRapportTraitement.IntegrationFichierWWZ(definitionFormatWwz, RepertoireTravailBrique);
							// The import file is captured before the report is closed and then
							// deleted through the manager once the closing result is merged.
							var webserviceFileInfo = new FileInfo(UpdatingEntity.CurrentItem.CheminFichierAImporter);
							result.Merge(gestionnaireRapportTraitement.ClotureRapport());
							result.Merge(gestionnaireRapportTraitement.SupprimerFichier(webserviceFileInfo));
						}
					}
				}
				else
				{
					// When the pre-reception steps fail, their violations are pushed to the
					// notifier instead of running integration.
					RemonterBusinessResultDansNotifieur(result);
				}
				NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ReceptionEchanges, TypeUrgenceMessageNotification.None);
				NotificationManager.EnvoyerMessages();
			}
			return result;
		}

		/// <summary>
		/// Copies the flags that passed the file control into the view check boxes. It only ever
		/// sets them true, so boxes already on stay on. For VAT and situations, it also deep-copies
		/// the received lists that drive the summary visibility. Documents are skipped in FAH mode.
		/// The method then rebuilds the lookup helpers.
		/// </summary>
		protected virtual void CocherModuleParDefaut(EchangesPrestUI echangePrestUI)
		{
			if (echangePrestUI.ModulesComplementaires.EstApprovisionnementsCoche)
			{
				EstApprovisionnementsCoche = true;
			}
			if (echangePrestUI.ModulesComplementaires.EstImmobilisationsCoche)
			{
				EstImmoCoche = true;
			}
			if (echangePrestUI.ModulesComplementaires.EstEmpruntsCoche)
			{
				EstEmpruntsCoche = true;
			}
			if (echangePrestUI.ModulesComplementaires.EstContratsCoche)
			{
				EstContratsCoche = true;
			}
			if (echangePrestUI.ModulesComplementaires.EstStocksCoche)
			{
				EstStocksCoche = true;
			}
			if (echangePrestUI.ModulesComplementaires.EstDeclarationsTVACoche)
			{
				EstDeclarationsTvaCoche = true;
                ListeDeclarationTVARecues = CloneableManager.DeepCopy(InfosEchangeReceptionWWZ.ListeDeclTVARecues);
			}
			if (echangePrestUI.ModulesComplementaires.EstModelesEcrituresCoche)
			{
				EstModelesEcrituresCoche = true;
			}
			if (echangePrestUI.ModulesComplementaires.EstRelevesBancairesCoche)
			{
				EstRelevesBancairesCoche = true;
			}
			if (!ApplicationHelper.EstModeFAH && echangePrestUI.ModulesComplementaires.EstDocumentsAssociesCoche)
			{
				EstDocumentsAssociesCoche = true;
			}
			if (echangePrestUI.ModulesComplementaires.EstSituationsCoche)
			{
				EstSituationsCoche = true;
				ListeSituationRecue = CloneableManager.DeepCopy(InfosEchangeReceptionWWZ.ListeSituationsRecues);
			}
			if (echangePrestUI.ModulesComplementaires.EstParametrageAnalytiqueCoche)
			{
				EstParametrageAnalytiqueCoche = true;
			}
			// Each exercise present in the file is preselected. A second exercise also turns on
			// recovery of reversed opening entries and integration of added, changed and deleted
			// entries for it.
			if (echangePrestUI.CriteresExercice.DateDebutExercice1 != null)
			{
				echangePrestUI.CriteresExercice.EstExercice1Selectionne = true;
			}
			if (echangePrestUI.CriteresExercice.DateDebutExercice2 != null)
			{
				echangePrestUI.CriteresExercice.EstExercice2Selectionne = true;
				echangePrestUI.CriteresExercice.EstRecuperationEcriANouveauExtournesExo2Coche = true;
				echangePrestUI.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo2Coche = true;
			}
			if (echangePrestUI.CriteresSelectionFiltres.EstEcrituresSelectionne)
			{
				EstEcrituresCoche = true;
			}
			if (echangePrestUI.CriteresSelectionFiltres.EstLettrageSelectionne)
			{
				EstLettrageCoche = true;
			}
			if (echangePrestUI.CriteresSelectionFiltres.EstPointageSelectionne)
			{
				EstPointageCoche = true;
			}
			if (echangePrestUI.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne)
			{
				EstAffectationsAnalytiquesCoche = true;
			}
			if (echangePrestUI.CriteresSelectionFiltres.EstTiersSelectionne)
			{
				EstTiersCoche = true;
			}
			ListeJournalSelectione = InfosEchangeReceptionWWZ.ListeJournauxRecus;
			InitialiserLookupHelper();
		}

		/// <summary>
		/// LookupEvents is keyed by helper instance, so the Initialize handlers must be attached
		/// right after each new helper is created.
		/// </summary>
		private void InitialiserLookupHelper()
		{
			InitialiserLookupHelperSituation();
			SituationsReceptionLookupModule.LookupEvents[LookupHelperSituation].Initialize += SituationsLookupEventsManager_Initialize;
			InitialiserLookupHelperDeclarationTva();
			DeclarationTVAReceptionLookupModule.LookupEvents[LookupHelperDeclarationTva].Initialize += DeclarationTVALookupEventsManager_Initialize;
		}

		/// <summary>
		/// Converts the received exercises and loads them into the provider's cache.
		/// ChargerExerciceParDate answers from the same provider.
		/// </summary>
		private void RemplirCacheExercice()
		{
            var listeExoEchPrest = ReceptionEchangePrestUIRules.TransformerExerciceEchPrestEnExercice(InfosEchangeReceptionWWZ.ListeExoRecus);
			InstanceFor<ExerciceEchangePrestDataProvider>(ExerciceEchangePrestDataProvider.DescriptionDP).AlimenterCache(listeExoEchPrest);
		}

		private void InvaliderCacheExercice()
		{
			InstanceFor<ExerciceEchangePrestDataProvider>(ExerciceEchangePrestDataProvider.DescriptionDP).InvaliderCache();
		}
		#endregion

		#region [ Methodes GestionnaireReceptionEchange ]

		/// <summary>
		/// WebService receptions start on PageCommentaires because the file is already supplied;
		/// manual ones start on the file-choice step.
		/// </summary>
		public void DeplacerSurPremierePageAssistant()
		{
			if (ModeReceptionEchangePrest == ModeReceptionEchangePrest.WebService)
			{
				// on déplace sur PageCommentaires
				WizardManager.GotoStep(PageCommentaires);
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_recevoir_comm");
			}
			else
			{
				// on déplace sur PageChoixFichier
				WizardManager.GotoStep(PageChoixFichier);
				SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Prest_Signet_recevoir_fichier");
			}
		}

		/// <summary>
		/// Only the three known callers set a title; any other caller keeps the current
		/// TitreFenetre.
		/// </summary>
		public void AffecterTitreFenetre()
		{
			switch (Appelant)
			{
				case TypeAppelantEchange.DialoguePrestataire:
					TitreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.TitreEchangePrest");
					break;
				case TypeAppelantEchange.ImportEcritures:
					TitreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.TitreImportEcri");
					break;
				case TypeAppelantEchange.ConsolidationCombineeDossier:
					TitreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.TitreConsolidationDossier");
					break;
			}
		}

		/// <summary>
		/// Joins the saved consolidation directory with the fixed consolidation file name. With no
		/// saved directory, the path becomes empty.
		/// </summary>
		public void ObtenirRepertoireConsolidation()
		{
			if (ParametersEchangesPrestataires.Default.RepertoireConsolidation != null)
			{
				CurrentItem.CheminFichierAImporter = Path.Combine(ParametersEchangesPrestataires.Default.RepertoireConsolidation,
                    CstEchangePrest.FichierConsolidationDossierSansArgument);
			}
			else
			{
				CurrentItem.CheminFichierAImporter = "";
			}
		}

		/// <summary>
		/// The mode is set to Manuel before ObtenirRepertoireConsolidation assigns the path. That
		/// order makes the path-change handler create the working copy. Bank-account checks and,
		/// for DialoguePrestataire, the archived-folder refusal are collected first. The wizard
		/// moves to its first page only when no error was reported.
		/// </summary>
		internal BusinessResult PreparerReceptionManuelle(TypeAppelantEchange appelant)
		{
			AlimenterInfosObligatoire(Guid.NewGuid(), appelant);
			AffecterTitreFenetre();
			ModeReceptionEchangePrest = ModeReceptionEchangePrest.Manuel;
			if (appelant == TypeAppelantEchange.ConsolidationCombineeDossier)
			{
				ObtenirRepertoireConsolidation();
			}

			BusinessResult result = new BusinessResult();
			result.Merge(ExecuterControlePrealableComptesBancaires());

			if (appelant == TypeAppelantEchange.DialoguePrestataire)
			{
				if (DroitsRules.EstDossierArchive(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier))
				{
					result.AddError(BusinessErrorKindsCompta.Common.DroitFonctionnalite, "Common.EtalonErrors.FonctionnaliteeNonAutorisee");
				}
			}

			if (CheckBusinessResult(result))
			{
				DeplacerSurPremierePageAssistant();
			}
			return result;
		}

		#endregion

		#region [ Methode IFournisseurDonneesExercice ]

		/// <summary>
		/// Served from the cache filled by RemplirCacheExercice, so dates are resolved against the
		/// exercises of the received file.
		/// </summary>
		public BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
		{
			return InstanceFor<ExerciceEchangePrestDataProvider>(ExerciceEchangePrestDataProvider.DescriptionDP).ChargerExerciceParDate(filtre, dateExo);
		}

		public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
		{
			throw new NotSupportedException();
		}

		#endregion

		#region [ Firewall ]

		/// <summary>
		/// The module-summary rights below follow one pattern. The result is Hidden unless the
		/// module availability flag is non-null and true and the matching view check box is on, in
		/// which case it is ReadOnly. A null availability counts as unavailable.
		/// </summary>
		public virtual RightType ImmobilisationsRightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;

				if (CurrentItem != null && CurrentItem.ModulesComplementaires != null)
				{
					if (CurrentItem.ModulesComplementaires.EstModuleImmoDisponible != null)
					{
						if (CurrentItem.ModulesComplementaires.EstModuleImmoDisponible.Value)
						{
							rightTypeResult = EstImmoCoche ? RightType.ReadOnly : RightType.Hidden;
						}
					}
				}
				return rightTypeResult;
			}
		}

		/// <summary>
		/// The DependOn attributes list the four exercise dates because the getter scans
		/// declarations against them, so the right is recomputed on any date edit.
		/// </summary>
		[DependOn("CurrentItem.CriteresExercice.DateDebutExercice1")]
		[DependOn("CurrentItem.CriteresExercice.DateFinExercice1")]
		[DependOn("CurrentItem.CriteresExercice.DateDebutExercice2")]
		[DependOn("CurrentItem.CriteresExercice.DateFinExercice2")]
		public RightType DeclarationTvaRightType
		{
			get
			{
				if (!EstDeclarationsTvaCoche || !ExisteDeclarationTVAPourListeExercices())
				{
					return RightType.Hidden;
				}
				return RightType.ReadOnly;
			}
		}

		public virtual RightType EmpruntsRightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;

				if (CurrentItem != null && CurrentItem.ModulesComplementaires != null)
				{
					if (CurrentItem.ModulesComplementaires.EstModuleEmpruntDisponible != null)
					{
						if (CurrentItem.ModulesComplementaires.EstModuleEmpruntDisponible.Value)
						{
							rightTypeResult = EstEmpruntsCoche ? RightType.ReadOnly : RightType.Hidden;
						}
					}
				}
				return rightTypeResult;
			}
		}

		public RightType ModelesEcriRightType
		{
			get
			{
				if (!EstModelesEcrituresCoche)
				{
					return RightType.Hidden;
				}
				return RightType.ReadOnly;
			}
		}

		public virtual RightType ContratsRightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;

				if (CurrentItem != null && CurrentItem.ModulesComplementaires != null)
				{
					if (CurrentItem.ModulesComplementaires.EstModuleContratDisponible != null)
					{
						if (CurrentItem.ModulesComplementaires.EstModuleContratDisponible.Value)
						{
							rightTypeResult = EstContratsCoche ? RightType.ReadOnly : RightType.Hidden;
						}
					}
				}
				return rightTypeResult;
			}
		}

		public RightType AnalytiqueRightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;

				if (CurrentItem != null && CurrentItem.ModulesComplementaires != null)
				{
					if (CurrentItem.ModulesComplementaires.EstModuleAnalytiqueDisponible != null)
					{
						if (CurrentItem.ModulesComplementaires.EstModuleAnalytiqueDisponible.Value)
						{
							rightTypeResult = EstParametrageAnalytiqueCoche ? RightType.ReadOnly : RightType.Hidden;
						}
					}
				}
				return rightTypeResult;
			}
		}

		public virtual RightType StocksRightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;

				if (CurrentItem != null && CurrentItem.ModulesComplementaires != null)
				{
					if (CurrentItem.ModulesComplementaires.EstModuleStockDisponible != null)
					{
						if (CurrentItem.ModulesComplementaires.EstModuleStockDisponible.Value)
						{
							rightTypeResult = EstStocksCoche ? RightType.ReadOnly : RightType.Hidden;
						}
					}
				}
				return rightTypeResult;
			}
		}

		/// <summary>
		/// Visible only when the stocks item is visible, ApprovisionnementsRightType is not hidden,
		/// and both the stocks and approvisionnements boxes are checked.
		/// </summary>
		[DependOn("EstStocksCoche")]
		[DependOn("StocksRightType")]
		public RightType ApprovisionnementsIncluRightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;
				if (StocksRightType != RightType.Hidden)
				{
					rightTypeResult = RightType.Hidden;
					if (ApprovisionnementsRightType != RightType.Hidden && EstApprovisionnementsCoche && EstStocksCoche)
					{
						rightTypeResult = RightType.ReadOnly;
					}
				}
				return rightTypeResult;
			}
		}

		/// <summary>
		/// Hidden in FAH mode and for a reference folder. Each read loads the current folder again.
		/// A failed or empty load also hides the item.
		/// </summary>
		public RightType DocumentsAssociesRightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;
				if (!ApplicationHelper.EstModeFAH)
				{
					BusinessResult<Administrations.Dossiers.Dossier> resultDossierCourant = InstanceFor<Administrations.Dossiers.DossierDataProvider>(Administrations.Dossiers.DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
					if (resultDossierCourant.IsSuccess && resultDossierCourant.Value != null && !resultDossierCourant.Value.EstEtalon)
					{
						rightTypeResult = EstDocumentsAssociesCoche ? RightType.ReadOnly : RightType.Hidden;
					}
				}
				return rightTypeResult;
			}
		}

		[DependOn("CurrentItem.CriteresExercice.DateDebutExercice1")]
		[DependOn("CurrentItem.CriteresExercice.DateFinExercice1")]
		[DependOn("CurrentItem.CriteresExercice.DateDebutExercice2")]
		[DependOn("CurrentItem.CriteresExercice.DateFinExercice2")]
		public RightType SituationsRightType
		{
			get
			{
				if (!EstSituationsCoche || !ExisteSituationPourListeExercices())
				{
					return RightType.Hidden;
				}
				return RightType.ReadOnly;
			}
		}

		/// <summary>
		/// EmpruntsRightType is ReadOnly only when EstEmpruntsCoche is on, so this right is
		/// ReadOnly exactly when EmpruntsRightType is.
		/// </summary>
		[DependOn("EstEmpruntsCoche")]
		[DependOn("EmpruntsRightType")]
		public RightType TypeDonneesEmpruntsRightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;
				if (EmpruntsRightType != RightType.Hidden)
				{
					rightTypeResult = EstEmpruntsCoche ? RightType.ReadOnly : RightType.Hidden;
				}
				return rightTypeResult;
			}
		}

		[DependOn("EstContratsCoche")]
		[DependOn("ContratsRightType")]
		public RightType TypeDonneesContratsRightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;
				if (ContratsRightType != RightType.Hidden)
				{
					rightTypeResult = EstContratsCoche ? RightType.ReadOnly : RightType.Hidden;
				}
				return rightTypeResult;
			}
		}

		/// <summary>
		/// A null or false selection flag hides the exercise-1 line; true shows it read-only.
		/// </summary>
		[DependOn("CurrentItem.CriteresExercice.EstExercice1Selectionne")]
		public RightType Exercice1RightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;

				if (CurrentItem != null && CurrentItem.CriteresExercice != null)
				{
					if (CurrentItem.CriteresExercice.EstExercice1Selectionne != null)
					{
                        if (CurrentItem.CriteresExercice.EstExercice1Selectionne.Value)
						{
							rightTypeResult = RightType.ReadOnly;
						}
					}
				}
				return rightTypeResult;
			}
		}

		[DependOn("CurrentItem.CriteresExercice.EstExercice2Selectionne")]
		public RightType Exercice2RightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;

				if (CurrentItem != null && CurrentItem.CriteresExercice != null)
				{
					if (CurrentItem.CriteresExercice.EstExercice2Selectionne != null)
					{
                        if (CurrentItem.CriteresExercice.EstExercice2Selectionne.Value)
						{
							rightTypeResult = RightType.ReadOnly;
						}
					}
				}
				return rightTypeResult;
			}
		}

		/// <summary>
		/// The situation-picking link appears only when the situations summary is visible and the
		/// entity's situations box is checked; a null flag hides it.
		/// </summary>
		[DependOn("SituationsRightType")]
		[DependOn("CurrentItem.ModulesComplementaires.EstSituationsCoche")]
		public RightType SelectionnerSituationRightType
		{
			get
			{
				RightType rightTypeResult = RightType.Hidden;
				if (SituationsRightType == RightType.ReadOnly)
				{
					if (CurrentItem != null && CurrentItem.ModulesComplementaires != null)
					{
						if (CurrentItem.ModulesComplementaires.EstSituationsCoche != null)
						{
							if (CurrentItem.ModulesComplementaires.EstSituationsCoche.Value)
							{
								rightTypeResult = RightType.ReadOnly;
							}
						}
					}
				}
				return rightTypeResult;
			}
		}

		#endregion

		#region [ Infos Exercice ]

		/// <summary>
		/// Formats the resource with the start and end dates in the current culture's short form.
		/// Once the start date is set, the end date must be set too, since its Value is read.
		/// </summary>
		public string InformationExercice1
		{
			get
			{
				string info = string.Empty;

				if (CurrentItem != null && CurrentItem.CriteresExercice != null)
				{
					if (CurrentItem.CriteresExercice.DateDebutExercice1 != null)
					{
						info = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ExerciceComptableDuAu"), CurrentItem.CriteresExercice.DateDebutExercice1.Value.ToShortDateString(), CurrentItem.CriteresExercice.DateFinExercice1.Value.ToShortDateString());
					}
				}

				return info;
			}
		}

		public string InformationExercice2
		{
			get
			{
				string info = string.Empty;

				if (CurrentItem != null && CurrentItem.CriteresExercice != null)
				{
					if (CurrentItem.CriteresExercice.DateDebutExercice2 != null)
					{
						info += string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ExerciceComptableDuAu"), CurrentItem.CriteresExercice.DateDebutExercice2.Value.ToShortDateString(), CurrentItem.CriteresExercice.DateFinExercice2.Value.ToShortDateString());
					}
				}

				return info;
			}
		}
		#endregion

		#region Propriété de la vue
		/// <summary>
		/// View-level check boxes, separate from the entity's ModulesComplementaires flags.
		/// CocherModuleParDefaut sets them from the file, and the RightType getters read them.
		/// </summary>
		public bool EstImmoCoche
		{
			get { return GetValue(EstImmoCocheProperty); }
			set { SetValue(EstImmoCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstImmoCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstImmoCoche");

		public bool EstEmpruntsCoche
		{
			get { return GetValue(EstEmpruntsCocheProperty); }
			set { SetValue(EstEmpruntsCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstEmpruntsCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstEmpruntsCoche");

		public bool EstContratsCoche
		{
			get { return GetValue(EstContratsCocheProperty); }
			set { SetValue(EstContratsCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstContratsCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstContratsCoche");

		public bool EstStocksCoche
		{
			get { return GetValue(EstStocksCocheProperty); }
			set { SetValue(EstStocksCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstStocksCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstStocksCoche");

		public bool EstApprovisionnementsCoche
		{
			get { return GetValue(EstApprovisionnementsCocheProperty); }
			set { SetValue(EstApprovisionnementsCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstApprovisionnementsCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstApprovisionnementsCoche");

		public bool EstDeclarationsTvaCoche
		{
			get { return GetValue(EstDeclarationsTvaCocheProperty); }
			set { SetValue(EstDeclarationsTvaCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstDeclarationsTvaCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstDeclarationsTvaCoche");

		public bool EstModelesEcrituresCoche
		{
			get { return GetValue(EstModelesEcrituresCocheProperty); }
			set { SetValue(EstModelesEcrituresCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstModelesEcrituresCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstModelesEcrituresCoche");

		public bool EstParametrageAnalytiqueCoche
		{
			get { return GetValue(EstParametrageAnalytiqueCocheProperty); }
			set { SetValue(EstParametrageAnalytiqueCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstParametrageAnalytiqueCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstParametrageAnalytiqueCoche");

		public bool EstRelevesBancairesCoche
		{
			get { return GetValue(EstRelevesBancairesCocheProperty); }
			set { SetValue(EstRelevesBancairesCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstRelevesBancairesCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstRelevesBancairesCoche");

		public bool EstDocumentsAssociesCoche
		{
			get { return GetValue(EstDocumentsAssociesCocheProperty); }
			set { SetValue(EstDocumentsAssociesCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstDocumentsAssociesCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstDocumentsAssociesCoche");

		public bool EstSituationsCoche
		{
			get { return GetValue(EstSituationsCocheProperty); }
			set { SetValue(EstSituationsCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstSituationsCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstSituationsCoche");

		public bool EstEcrituresCoche
		{
			get { return GetValue(EstEcrituresCocheProperty); }
			set { SetValue(EstEcrituresCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstEcrituresCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstEcrituresCoche");

		public bool EstLettrageCoche
		{
			get { return GetValue(EstLettrageCocheProperty); }
			set { SetValue(EstLettrageCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstLettrageCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstLettrageCoche");

		public bool EstPointageCoche
		{
			get { return GetValue(EstPointageCocheProperty); }
			set { SetValue(EstPointageCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstPointageCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstPointageCoche");

        public bool EstAffectationsAnalytiquesCoche
		{
			get { return GetValue(EstAffectationsAnalytiquesCocheProperty); }
			set { SetValue(EstAffectationsAnalytiquesCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstAffectationsAnalytiquesCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstAffectationsAnalytiquesCoche");

		public bool EstTiersCoche
		{
			get { return GetValue(EstTiersCocheProperty); }
			set { SetValue(EstTiersCocheProperty, value); }
		}

		public static readonly ViewBase<ItemOfEntity<EchangesPrestUI>>.ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool> EstTiersCocheProperty = new ViewValueProperty<AssistantReceptionEchangePrestModuleBase, bool>("EstTiersCoche");

		#endregion

		#region Notification

		private NotificationManager _notificationManager;
		/// <summary>
		/// Created on first use. Both import paths queue a ReceptionEchanges message on it and send
		/// it straight away.
		/// </summary>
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

		public void TraiterMessagesRecus()
		{
			
		}

		#endregion
	}
}
