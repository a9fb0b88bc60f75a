/*
 * Hosts the wizard that receives a provider exchange and chooses its module exactly as the send
 * wizard does. Manual reception first tries to fetch files automatically from the file platform.
 * It opens the wizard only if that attempt leaves manual reception to do and preparation succeeds,
 * then triggers the application-exit handling in every case. File-based reception is driven by a
 * caller: it sets automatic mode and branches on the file type. It returns the integration mode,
 * or Aucun when nothing is integrated.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Net;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	public partial class AssistantReceptionEchangePrestForm : UIForm
	{
		public AssistantReceptionEchangePrestModuleBase Module
		{
			get
			{
				return (AssistantReceptionEchangePrestModuleBase)base.InternalModule;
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
				base.InternalModule = UIModuleFactory.CreateModule<AssistantReceptionPrestEchangePrestModule>();
			}
			else
			{
				base.InternalModule = UIModuleFactory.CreateModule<AssistantReceptionIndivEchangePrestModule>();
			}
		}
		public AssistantReceptionEchangePrestForm()
		{
			InitializeComponent();
			InitializeModule();
			Module.WizardManager.CancelExecuted += WizardManager_CancelExecuted;
			xWizardAssistantReceptionPrest.Finished += xWizardAssistantReceptionPrest_Finished;
		}
		private void WizardManager_CancelExecuted(object sender, WizardFinishEventArgs e)
		{
			FermerAssistant();
		}
		private void xWizardAssistantReceptionPrest_Finished(object sender, WizardFinishedRoutedEventArgs e)
		{
			FermerAssistant();
		}
		/// <summary>
		/// ProvoquerSortieApplication runs with the module's integration mode even when the dialog
		/// was never shown.
		/// </summary>
		public void LancerReceptionManuelle(TypeAppelantEchange appelant)
		{
			if (TenterReceptionDepuisCynebexSycnrho() && Module.PreparerReceptionManuelle(appelant).IsSuccess)
			{
				ShowDialog();
			}
			EchangeManagerBase.ProvoquerSortieApplication(Module.ModeIntegrationEchangePrest);
		}
		public BusinessResult<ModeIntegrationEchangePrest> LancerReceptionEchangePrestSuivantFichier(DirectoryInfo repertoireTravailAssistant, DirectoryInfo repertoireTravailBrique, Guid identifiantRapport, TypeFichierEchangeImporte typeFichierEchangeImporte, string cheminFichierAImporter, TypeAppelantEchange appelantEchange, bool afficherBr, bool receptionWwzAutomatique)
		{
			BusinessResult<ModeIntegrationEchangePrest> businessResult = new BusinessResult<ModeIntegrationEchangePrest>();
			// Starts at Aucun, so any path that integrates nothing still returns a defined mode.
			businessResult.Value = ModeIntegrationEchangePrest.Aucun;
			Module.AlimenterInfosObligatoire(identifiantRapport, appelantEchange);
			Module.AffecterTitreFenetre();
			Module.ModeReceptionEchangePrest = ModeReceptionEchangePrest.Automatique;
			Module.TypeFichierImporte = typeFichierEchangeImporte;
			// The import path is stored only when a current item exists; the module fields are set
			// regardless.
			if (((UIItemModule<EchangesPrestUI, EchangesPrestUIView, UIItemModuleManager>)Module).CurrentItem != null)
			{
				((UIItemModule<EchangesPrestUI, EchangesPrestUIView, UIItemModuleManager>)Module).CurrentItem.CheminFichierAImporter = cheminFichierAImporter;
			}
			Module.RepertoireTravailAssistant = repertoireTravailAssistant;
			Module.RepertoireTravailBrique = repertoireTravailBrique;
			// A WWZ file goes ahead only if the check succeeds and also returns true; a successful
			// check returning false takes the error branch.
			if (typeFichierEchangeImporte == TypeFichierEchangeImporte.WWZ)
			{
				BusinessResult<bool> businessResult2 = Module.ControlerFichierFormatWWZ();
				businessResult.Merge(businessResult2);
				if (businessResult.IsSuccess && businessResult2.Value)
				{
					// With automatic WWZ reception the import runs without any UI; otherwise the
					// wizard is shown and the mode chosen in it is read after it closes.
					if (receptionWwzAutomatique)
					{
						businessResult.Merge(Module.ExecuterImportFormatWWZ());
					}
					else
					{
						Module.DeplacerSurPremierePageAssistant();
						base.ShowDialog();
						businessResult.Value = Module.ModeIntegrationEchangePrest;
					}
				}
				else
				{
					// On a failed check the form closes and shows the file name with all
					// violations. The caller then gets a fresh result with Aucun, so the errors
					// are not passed back.
					FermerAssistant();
					FileInfo fileInfo = new FileInfo(cheminFichierAImporter);
					DialogBox.ShowInformation(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ErreurIntegrationFichier", CultureInfo.CurrentUICulture, fileInfo.Name) + Environment.NewLine + businessResult.GetAllViolationMessages());
					businessResult = new BusinessResult<ModeIntegrationEchangePrest>();
					businessResult.Value = ModeIntegrationEchangePrest.Aucun;
				}
			}
			else
			{
				// Any other file type is imported directly as COFTW. With afficherBr, violations
				// are shown here and replaced by an empty Aucun result; otherwise the caller
				// receives the merged result.
				businessResult.Merge(Module.ExecuterImportFormatCOFTW());
				if (afficherBr)
				{
					if (!businessResult.IsSuccess)
					{
						DialogBox.Warning(businessResult.GetAllViolationMessages());
					}
					businessResult = new BusinessResult<ModeIntegrationEchangePrest>();
					businessResult.Value = ModeIntegrationEchangePrest.Aucun;
				}
				FermerAssistant();
			}
			return businessResult;
		}
		/// <summary>
		/// Synchronisation is checked only for a dossier that is not archived and not flagged
		/// EstDossierEtalon; otherwise it counts as not set up.
		/// </summary>
		private bool EstSynchroParametree(EchangeFichierPlateformeHelperUI helperPlateforme)
		{
			bool result = false;
			if (!DroitsRules.EstDossierArchive(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier) && !((UIModuleBase<ItemOfEntity<EchangesPrestUI>, UIItemModuleManager>)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
			{
				result = helperPlateforme.EstSynchroFichierPlateformeAccessible(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier).Value;
			}
			return result;
		}
		/// <summary>
		/// Returns true when manual reception should go on. Offline asks for confirmation, and
		/// online without synchronisation set up returns true without asking. With synchronisation,
		/// an inconsistent dossier code shows an error and returns false. A false fetch value asks
		/// for confirmation, and a true value returns false, which skips the manual wizard.
		/// </summary>
		private bool TenterReceptionDepuisCynebexSycnrho()
		{
			bool result = true;
			// The platform helper is disposed when the using block ends, after every branch.
			using (EchangeFichierPlateformeHelperUI echangeFichierPlateformeHelperUI = new EchangeFichierPlateformeHelperUI(new ObjectContext()))
			{
				if (InternetConnection.CheckInternetConnection())
				{
					if (EstSynchroParametree(echangeFichierPlateformeHelperUI))
					{
						// Fetches both exchange and consultation file flows for the current
						// dossier, running synchronously before the result is inspected.
						BusinessResult<bool> businessResult = echangeFichierPlateformeHelperUI.ReceptionnerFichiersEnAutomatique(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, string.Empty, executerEnSync: true, TypeFluxFichier.EchangePrestataire, TypeFluxFichier.ConsultationPrestataire);
						if (businessResult.HasViolations(COBusinessErrorKinds.Echanges.Plateforme.CodeDossierIncoherent))
						{
							result = false;
							DialogBox.Error("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.ErreurCodeDossierIncoherent");
						}
						else if (!businessResult.Value)
						{
							result = (DialogBox.Confirm("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ConfirmationReceptionManuelle") == MessageBoxResult.OK);
						}
						else
						{
							result = false;
						}
					}
				}
				else
				{
					result = (DialogBox.Confirm("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ConfirmationReceptionManuelle") == MessageBoxResult.OK);
				}
			}
			return result;
		}
		private void FermerAssistant()
		{
			// Clears results and cancels the pending edit before closing; both wizard cancel and
			// finish route here as well as the file-based paths.
			Module.ClearBusinessResult();
			Module.CancelEdit();
			Close();
		}
	}
}
