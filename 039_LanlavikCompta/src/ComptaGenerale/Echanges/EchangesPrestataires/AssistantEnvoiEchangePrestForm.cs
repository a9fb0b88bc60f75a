/*
 * Hosts the wizard that sends an exchange to a provider and picks its module when it is built: the
 * provider-side module when the application runs as, or simulates, the provider version, and the
 * individual module otherwise. LancerAssistantEnvoi accepts only six caller kinds. It prepares the
 * module, runs the blocking checks and offers lettrage, then opens the wizard as a modal dialog.
 * LancerGenerationEchangePrestWWZAutomatique produces a WWZ file without showing the wizard.
 * Wizard cancel, wizard finish and the automatic path all end in FermerAssistant, which clears the
 * module's results and pending edit before closing.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	public partial class AssistantEnvoiEchangePrestForm : UIForm
	{
		/// <summary>
		/// Casts InternalModule on every access, so it works only once InitializeModule has
		/// assigned a module deriving from AssistantEnvoiEchangePrestModuleBase.
		/// </summary>
		public AssistantEnvoiEchangePrestModuleBase Module
		{
			get
			{
				return (AssistantEnvoiEchangePrestModuleBase)base.InternalModule;
			}
			set
			{
				base.InternalModule = value;
			}
		}
		public override bool DialogHostWithBorder => false;
		private void InitializeModule()
		{
			if (EchangeManagerBase.EstVersionPrestataire || EchangeManagerBase.EstSimulationPrestataire)
			{
				base.InternalModule = UIModuleFactory.CreateModule<AssistantEnvoiPrestEchangePrestModule>();
			}
			else
			{
				base.InternalModule = UIModuleFactory.CreateModule<AssistantEnvoiIndivEchangePrestModule>();
			}
		}
		public AssistantEnvoiEchangePrestForm()
		{
			InitializeComponent();
			// Must run before the next line, which dereferences Module to subscribe to the wizard
			// manager.
			InitializeModule();
			Module.WizardManager.CancelExecuted += WizardManager_CancelExecuted;
			xWizardAssistantEnvoiPrest.Finished += xWizardAssistantEnvoiPrest_Finished;
		}
		private void WizardManager_CancelExecuted(object sender, WizardFinishEventArgs e)
		{
			FermerAssistant();
		}
		private void xWizardAssistantEnvoiPrest_Finished(object sender, WizardFinishedRoutedEventArgs e)
		{
			FermerAssistant();
		}
		/// <summary>
		/// Any caller kind outside the listed cases returns at once, with no message and no dialog.
		/// </summary>
		public void LancerAssistantEnvoi(TypeAppelantEchange appelant)
		{
			switch (appelant)
			{
			case TypeAppelantEchange.EchangeAvecDestinataire:
			case TypeAppelantEchange.CO_AccesEchangesPrestataires:
			case TypeAppelantEchange.BR18606_FinAssistantFormation:
			case TypeAppelantEchange.CO_VerrouillageExercice:
			case TypeAppelantEchange.CO_OperationCloture:
			case TypeAppelantEchange.CO_AssistantControleEnregistrementOuvertureExercice:
				break;
			default:
				return;
			}
			BusinessResult businessResult = new BusinessResult();
			Module.AlimenterInfosObligatoire(Guid.NewGuid(), appelant);
			Module.AffecterTitreFenetre();
			Module.InitialiserVPDInfosDestination(appelant);
			// The bank-account check and the archive check are merged first so that
			// CheckBusinessResult judges both together; lettrage is offered only once that passes.
			businessResult.Merge(Module.ExecuterControlePrealableComptesBancaires());
			businessResult.Merge(ControleCasVersionPrestataire(appelant));
			if (Module.CheckBusinessResult(businessResult))
			{
				// Only a failure to load the lettrage preferences stops the launch here; the
				// user's answer to the lettrage prompt does not.
				businessResult.Merge(GestionLettrage());
				if (businessResult.IsSuccess)
				{
					// When opened from the exchange access entry, an existing current item is
					// reset to the general recipient before the first page is shown.
					if (appelant == TypeAppelantEchange.CO_AccesEchangesPrestataires && ((UIItemModule<EchangesPrestUI, EchangesPrestUIView, UIItemModuleManager>)Module).CurrentItem != null)
					{
						((UIItemModule<EchangesPrestUI, EchangesPrestUIView, UIItemModuleManager>)Module).CurrentItem.Destinataire = TypeDestinataireEchange.DestinataireGeneral;
					}
					Module.DeplacerSurPremierePageAssistant();
					// Runs after the move to the first page, so the jump to the destination-choice
					// page takes precedence over it.
					PreTraitementOuvertureEchangePrestApresClotureExercice(appelant);
					// Blocks until the wizard is cancelled or finished, and both of those close
					// the form.
					ShowDialog();
				}
			}
		}
		/// <summary>
		/// The destination is forced to Destinataire and the WWZ file is written to
		/// cheminFichierDestination. The form is closed before returning, whatever the result.
		/// </summary>
		public BusinessResult<bool> LancerGenerationEchangePrestWWZAutomatique(DirectoryInfo repertoireTravailAssistant, DirectoryInfo repertoireTravailBrique, Guid identifiantRapport, TypeAppelantEchange appelantEchange, DefinitionFormatV13EchangePrest definition, string cheminFichierDestination)
		{
			Module.AlimenterInfosObligatoire(identifiantRapport, appelantEchange);
			Module.AffecterTitreFenetre();
			Module.RepertoireTravailAssistant = repertoireTravailAssistant;
			Module.RepertoireTravailBrique = repertoireTravailBrique;
			((UIItemModule<EchangesPrestUI, EchangesPrestUIView, UIItemModuleManager>)Module).CurrentItem.Destinataire = TypeDestinataireEchange.Destinataire;
			BusinessResult<bool> result = Module.ExecuterEchangeFormatWWZ(definition, new FileInfo(cheminFichierDestination));
			FermerAssistant();
			return result;
		}
		private void FermerAssistant()
		{
			Module.ClearBusinessResult();
			Module.CancelEdit();
			Close();
		}
		/// <summary>
		/// Only the recipient exchange and the opening-control callers are checked; for them an
		/// archived dossier adds a rights error. Every other caller gets an empty result.
		/// </summary>
		private static BusinessResult ControleCasVersionPrestataire(TypeAppelantEchange appelant)
		{
			BusinessResult businessResult = new BusinessResult();
			if (appelant == TypeAppelantEchange.EchangeAvecDestinataire || appelant == TypeAppelantEchange.CO_AssistantControleEnregistrementOuvertureExercice)
			{
				string codeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
				if (DroitsRules.EstDossierArchive(codeDossier))
				{
					businessResult.AddError(BusinessErrorKindsCompta.Common.DroitFonctionnalite, "Common.EtalonErrors.FonctionnaliteeNonAutorisee");
				}
			}
			return businessResult;
		}
		private BusinessResult GestionLettrage()
		{
			BusinessResult businessResult = new BusinessResult();
			// Loads the lettrage preference summary for the current company through the module's
			// data provider.
			BusinessResult<CO_PrefLettrage> businessResult2 = ((PreferenceDossierDataProviderBase<LettragePrefDataProvider, CO_PrefLettrage, PrefLettrageAttribute, TypePrefLettrage>)((UIModuleBase<ItemOfEntity<EchangesPrestUI>, UIItemModuleManager>)Module).InstanceFor<LettragePrefDataProvider>(PreferenceDataProviderBase<LettragePrefDataProvider, CO_PrefLettrage, PrefLettrageAttribute, TypePrefLettrage, Guid>.Description)).ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
			businessResult.Merge(businessResult2);
			// Prompts only when the summary loaded, is not null and its flag is true. Answering
			// Yes opens lettrage consultation modally before the send wizard; No simply continues.
			if (businessResult2.IsSuccess && businessResult2.Value != null && businessResult2.Value.LettrAvantEnvoiPrest.HasValue && businessResult2.Value.LettrAvantEnvoiPrest == true && DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.LettrageAuto"), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
			{
				UIFormProxy<ConsultationLettrageFormProxy>.Instance.ShowModale();
			}
			return businessResult;
		}
		/// <summary>
		/// The banner properties are static on the view, so hiding here also clears a message left
		/// over from an earlier opening.
		/// </summary>
		private static void MasquerMessageConseil()
		{
			EchangesPrestUIView.EstMessageConseilVisible = RightType.Hidden;
		}
		/// <summary>
		/// Visibility is driven through RightType: Update shows the banner and Hidden masks it.
		/// </summary>
		private static void AfficherMessageConseil(string message)
		{
			EchangesPrestUIView.LibelleTitreMessageConseil = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.TitreAvertissement");
			EchangesPrestUIView.LibelleMessageConseil = message;
			EchangesPrestUIView.EstMessageConseilVisible = RightType.Update;
		}
		/// <summary>
		/// For the opening-control caller with the provider-side module, this presets Destinataire,
		/// skips to the destination-type page and shows advice. Every other case hides the banner.
		/// </summary>
		private void PreTraitementOuvertureEchangePrestApresClotureExercice(TypeAppelantEchange appelant)
		{
			// This pre-treatment applies only to the provider-side module; the individual module
			// does not offer these steps.
			if (appelant == TypeAppelantEchange.CO_AssistantControleEnregistrementOuvertureExercice && base.InternalModule is AssistantEnvoiPrestEchangePrestModule)
			{
				((AssistantEnvoiPrestEchangePrestModule)base.InternalModule).CurrentEntity.Destinataire = TypeDestinataireEchange.Destinataire;
				((AssistantEnvoiPrestEchangePrestModule)base.InternalModule).PasserDirectementEtapePageChoixTypeDestination();
				AfficherMessageConseil(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.MessageConseillantFaireEchangePrest"));
			}
			else
			{
				MasquerMessageConseil();
			}
		}
	}
}
