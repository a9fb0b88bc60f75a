/*
 * Deletes an accounting dossier, chosen by code, when the user presses OK and confirms. The
 * dossier is first looked up in the accounting dossier service. If that service reports it
 * missing, the CFGIP service is tried instead, and GI dossiers are refused in both cases. Deletion
 * then runs as a chain of service calls whose results are merged into one BusinessResult: each
 * step runs only while the merged result is still a success. The final step records a deletion
 * date in the web referential when the dossier has an accounting file id.
 */
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
	{
	/// <summary> Logique d'interaction pour DepannageSuppressionDossierForm.xaml </summary>
	public partial class DepannageSuppressionDossierForm : UIForm
	{
		#region Champs -----------------------------------------------------------------

		/// <summary>
		/// Defaults to null, which the OK handler treats the same as an empty code: no dossier
		/// selected.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CodeDossierProperty =
		System.Windows.DependencyProperty.Register("CodeDossier",
		typeof(string),
		typeof(DepannageSuppressionDossierForm),
		new System.Windows.UIPropertyMetadata(null));

		/// <summary>
		/// Used only when the dossier is found through the CFGIP fallback, because that path gives
		/// no etalon flag of its own.
		/// </summary>
		public static readonly System.Windows.DependencyProperty EstEtalonProperty =
		System.Windows.DependencyProperty.Register("EstEtalon",
		typeof(bool),
		typeof(DepannageSuppressionDossierForm),
		new System.Windows.UIPropertyMetadata(false));

		#endregion

		public string CodeDossier
		{
			get { return (string)GetValue(CodeDossierProperty); }
			set { SetValue(CodeDossierProperty, value); }
		}

		public bool EstEtalon
		{
			get { return (bool)GetValue(EstEtalonProperty); }
			set { SetValue(EstEtalonProperty, value); }
		}

		#region Construction -----------------------------------------------------------

		public DepannageSuppressionDossierForm()
		{
			InitializeComponent();

			// Binding to the form itself lets the XAML reach CodeDossier and EstEtalon.
			DataContext = this;

			DialogButtonClick += DepannageSuppressionDossierForm_DialogButtonClick;
		}

		void DepannageSuppressionDossierForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
			if (e.Action == DialogHostFlags.OK)
			{
				if (string.IsNullOrEmpty(CodeDossier))
				{
					DialogBox.Warning("ComptaGenerale.Utilitaires.DepannageSuppressionDossierForm.DossierNonSelectionne");
					// The result is forced to Cancel and no service is called.
					e.DialogResult = DialogResult.Cancel;
					return;
				}

				var messageResult = DialogBox.Confirm("ComptaGenerale.Utilitaires.DepannageSuppressionDossierForm.Confirmation");

				if (messageResult == System.Windows.MessageBoxResult.OK)
				{
					Wait.ShowWaitStatus();

					var br = new BusinessResult();

					var brDossier = ObtenirDossierSupprimable();
					br.Merge(brDossier);

					if (brDossier.IsSuccessAndNotNull)
					{
						br.Merge(SupprimerDossier(brDossier.Value));
					}

					// Every violation from loading and deleting is shown in one pass.
					if (!br.IsSuccess)
					{
						UIBusinessResultHelper.ShowViolations(br, false);
					}
					else if (brDossier.Value != null)
					{
						DialogBox.ShowInformation("ComptaGenerale.Utilitaires.DepannageSuppressionDossierForm.DossierSupprime");
					}
				}
			}
		}

		#endregion

		#region Méthodes ---------------------------------------------------------------

		private BusinessResult SupprimerDossier(Dossier dossier)
		{
			var br = new BusinessResult();

			// If this lookup fails, br is no longer a success and none of the later steps run.
			var brAccountingFileId = ObtenirAccountingFileId(dossier);
			br.Merge(brAccountingFileId);
			if (br.IsSuccess)
			{
				br.Merge(
					ServiceProviderHelper<Lanlavik.Compta.Common.ISuppressionEntrepriseService>.Instance.NouvelleSuppressionEntreprise(
					dossier.Id,
					dossier.EstEtalon,
					ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.MideoSurRetroCompat,
					Guid.Empty));
			}

			// Starts empty, so a successful call that returns a null path still gives string.Empty
			// at the interop step.
			var brCheminRep = new BusinessResult<string>();
			if (br.IsSuccess)
			{
				brCheminRep = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirRepCpta(dossier.Id);
				br.Merge(brCheminRep);
			}

			if (br.IsSuccess)
			{
				using (var commonInteropService = new CommonInteropServiceSender())
				{
					string codeEntrepriseEtalon = brCheminRep.IsSuccessAndNotNull ? brCheminRep.Value : string.Empty;

					// The interop call is passed the code typed into the form, not the dossier id,
					// together with the resolved etalon flag.
					br.Merge(commonInteropService.SupprimerDossierPourDepannage(CodeDossier, dossier.EstEtalon, codeEntrepriseEtalon));
				}
			}

			// The id stays null for etalon dossiers and when the web immobilisations module is not
			// activable, so this step is skipped in those cases.
			if (br.IsSuccess && !GuidHelper.IsNullOrEmpty(brAccountingFileId.Value))
			{
				br.Merge(DefinirDateSuppressionModuleImmobilisationWeb(
					dossier.Id,
					brAccountingFileId.Value));
			}

			return br;
		}

		private static BusinessResult<Guid?> ObtenirAccountingFileId(Dossier dossier)
		{
			var br = new BusinessResult<Guid?>();

			var brIsEnabled = EstModuleImmobilisationWebActif(dossier);
			br.Merge(brIsEnabled);

			// Etalon dossiers never get an accounting file id, and br.Value keeps its default
			// null.
			if (brIsEnabled.IsSuccess && brIsEnabled.Value && !dossier.EstEtalon)
			{
				var brUniteLegale = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(dossier.Id);
				br.Merge(brUniteLegale);

				if (brUniteLegale.IsSuccess)
				{
					br.Value = brUniteLegale.Value;
				}
			}

			return br;
		}

		private BusinessResult<Dossier> ObtenirDossierSupprimable()
		{
			var br = new BusinessResult<Dossier>();

			var brChargementDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParCode(CodeDossier, NiveauContenuDossier.StructureSeule);
			br.Merge(brChargementDossier);

			if (brChargementDossier.IsSuccessAndNotNull)
			{
				if (!DossierRules.EstDossierGI(brChargementDossier.Value))
				{
					// The deletion steps read only Id and EstEtalon, so only these two fields are
					// copied.
					br.Value = new Dossier
					{
						Id = brChargementDossier.Value.Id,
						EstEtalon = brChargementDossier.Value.EstEtalon
					};
				}
				else
				{
					AjouterErreurSocieteFacturante(br);
				}
			}
			else if (!brChargementDossier.IsSuccess && brChargementDossier.HasViolations(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant))
			{
				var brInfoDossier = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.LireDosssierParCode(CodeDossier);
				br.Merge(brInfoDossier);

				if (brInfoDossier.IsSuccessAndNotNull)
				{
					// The earlier DossierInexistant violation is dropped because the CFGIP service
					// found the dossier. HasViolations guaranteed it exists, so First cannot
					// throw. Any other violations merged from either service are kept.
					br.Violations.Remove(br.Violations.First(v => (v.ErrorKind == BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant)));

					if (!DossierCFGIPRules.EstDossierGI(brInfoDossier.Value))
					{
						br.Value = new Dossier
						{
							Id = brInfoDossier.Value.Id,
							EstEtalon = this.EstEtalon
						};
					}
					else
					{
						AjouterErreurSocieteFacturante(br);
					}
				}
			}

			return br;
		}

		private static void AjouterErreurSocieteFacturante(BusinessResult br)
		{
			// The added error makes IsSuccess false and leaves Value null, which stops the
			// deletion.
			br.AddError(COBusinessErrorKinds.DonneeIncorrecte, 
				"ComptaGenerale.Utilitaires.DepannageSuppressionDossierForm.MessageSocieteFacturante");
		}

		private static BusinessResult<bool> EstModuleImmobilisationWebActif(Dossier dossier)
		{
			var br = new BusinessResult<bool>();

			// For an etalon dossier, Value stays false and no preferences are loaded.
			if (!dossier.EstEtalon)
			{
				var brPreferenceGenerale = ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerSynthesePreferenceValeur(dossier.Id);
				br.Merge(brPreferenceGenerale);
				if (brPreferenceGenerale.IsSuccessAndNotNull)
				{
					br.Value = ModuleAccesImmobilisationsVersWebRules.EstActivable(brPreferenceGenerale.Value);
				}
			}

			return br;
		}

		private static BusinessResult DefinirDateSuppressionModuleImmobilisationWeb(
			Guid dossierId, 
			Guid? accountingFileId)
		{
			var brRetour = new BusinessResult();

			if (accountingFileId != null)
			{
				var brConnexion = ConnexionMsalHelper.CreerConnexionMsal(dossierId);
				brRetour.Merge(brConnexion);

				if (brConnexion.IsSuccessAndNotNull)
				{
					// Running the async call on the thread pool keeps its continuation off the
					// caller's synchronization context. GetResult blocks that context until the
					// call ends.
					Task.Run(async () =>
					{
						var connecteurReferentielWeb = new ConnecteurReferentielWeb(
							brConnexion.Value,
							ClientContext.Current.InstalledLicence);

						var result = await MigrateurReferentielVersWeb.DefinirDateSuppressionDossier(
							connecteurReferentielWeb,
							accountingFileId.Value);

						// brRetour is written from the pool thread, but GetResult waits for the
						// task to finish before the method returns it.
						brRetour.Merge(result);
					}).GetAwaiter().GetResult();
				}
			}

			return brRetour;
		}

		#endregion
	}
	}
