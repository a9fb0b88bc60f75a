/*
 * Lets the user pick the folders and settings for splitting one dossier out of a GC base, then
 * checks them and runs the split. The static constructor registers three picker commands, and
 * these only fill fields of the current item. The checking is hooked to the Validating event of a
 * view instance that all modules share. There, local checks run first and then service checks that
 * build a ContexteDefusionGC, which goes into a field. The Validated handler passes that context
 * to PiloteDefusionDossierGC, so the stored context is what links the two events.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Controls;
using System.Windows.Forms;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion.DefusionDossierGC;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace  Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion 
{
	/// <summary>
	/// Représente la classe <see cref="DefusionDossierGCModule"/>.
	/// </summary>
	public class DefusionDossierGCModule : UIItemModule<ParametreDefusionGC, DefusionDossierGC.ParametreDefusionGCView>
	{
		#region Composant graphique
		/// <summary>
		/// Commande associée au bouton.
		/// </summary>
		public static readonly ViewCommandProperty<DefusionDossierGCModule> ChoisirRepertoireBaseParadoxGCCommandProperty;
		/// <summary>
		/// Commande associée au bouton.
		/// </summary>
		public static readonly ViewCommandProperty<DefusionDossierGCModule> ChoisirRepertoireBaseParadoxCoIndivCommandProperty;
		/// <summary>
		/// Commande associée au bouton.
		/// </summary>
		public static readonly ViewCommandProperty<DefusionDossierGCModule> ChoisirFichierEchangePrestCommandProperty;
		#endregion

		/// <summary>
		/// Méthode réalisant les actions nécessaires lorsque l'objet a été initialisé.
		/// </summary>
		public override void OnInitialized()
		{
			base.OnInitialized();
			Manager.Add();
		}


		#region Gestion des commandes
		/// <summary>
		/// Holds the context from this module's last Validating pass whose merged result was a
		/// success, and the Validated handler passes it on. It stays null until such a pass has
		/// happened, and a failed pass leaves the previous value in place.
		/// </summary>
		private ContexteDefusionGC _contexteDefusionGC;

		/// <summary>
		/// Runs once for the type, binding each command property to its static handler by the name
		/// of the matching instance property.
		/// </summary>
		static DefusionDossierGCModule()
		{

			ChoisirRepertoireBaseParadoxGCCommandProperty = new ViewCommandProperty<DefusionDossierGCModule>(nameof(ChoisirRepertoireBaseParadoxGCCommand), ChoisirRepertoireBaseParadoxGC_Execute);
			ChoisirRepertoireBaseParadoxCoIndivCommandProperty = new ViewCommandProperty<DefusionDossierGCModule>(nameof(ChoisirRepertoireBaseParadoxCoIndivCommand), ChoisirRepertoireBaseParadoxCoIndiv_Execute);
			ChoisirFichierEchangePrestCommandProperty = new ViewCommandProperty<DefusionDossierGCModule>(nameof(ChoisirFichierEchangePrestCommand), ChoisirFichierEchangePrest_Execute);
			// Set on the shared view property, so it applies to every view. Typed dossier codes
			// become uppercase, which matters because the folder-name check below compares
			// case-sensitively.
			DefusionDossierGC.ParametreDefusionGCView.CodeDossierProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
		}

		public DefusionDossierGCModule() : base()
		{
			// Every module created adds handlers to the same shared view instance. Validating
			// prepares _contexteDefusionGC and Validated consumes it, so the split can only use a
			// context built by this module's own validation.
			DefusionDossierGC.ParametreDefusionGCView.ParametreDefusionGCViewInstance.Validating += OnDujvValidating;
			DefusionDossierGC.ParametreDefusionGCView.ParametreDefusionGCViewInstance.Validated += (sender, e) =>
			{
				// The view instance events reach every module created; each acts on its own view only.
				if (!ReferenceEquals(e.EntityView.Module, this))
				{
					return;
				}
				// The result goes through CheckBusinessResult on the view, and the completion
				// message, with the dossier code, appears only when that call returns true.
				var businessResult = PiloteDefusionDossierGC.DefusionnerDossierGC(_contexteDefusionGC);
				if (e.EntityView.CheckBusinessResult(businessResult))
				{
					DialogBox.ShowInformation("ComptaGenerale.Utilitaires.Defusion.DefusionDossierGCForm.DefusionTerminee", e.EntityView.UpdatingEntity.CodeDossier);
				}
			};
		}

		/// <summary>
		/// Validates in two stages and keeps the built context only if the whole merged result is
		/// still a success.
		/// </summary>
		private void OnDujvValidating(object sender, EntityInstancePropertyValidatingEventArgs<ParametreDefusionGC, DefusionDossierGC.ParametreDefusionGCView> e)
		{
			if (!ReferenceEquals(e.EntityView.Module, this))
			{
				return;
			}
			// The service stage runs only when everything merged so far succeeded, so input with
			// local errors never triggers service calls.
			e.BusinessResult.Merge(VerifierSaisieSansAppelService(e));
			var pResultContexteDefusionGC = new BusinessResult<ContexteDefusionGC>();

			if (e.BusinessResult.IsSuccess)
			{
				pResultContexteDefusionGC = VerifierSaisieUtilisateurAvecAppelsServices(e.EntityView.UpdatingEntity);
				e.BusinessResult.Merge(pResultContexteDefusionGC);
			}
			// This checks e.BusinessResult, not the service result alone, so an error merged from
			// any source keeps the field unchanged.
			if (e.BusinessResult.IsSuccess)
			{
				_contexteDefusionGC = pResultContexteDefusionGC.Value;
			}
		}


		/// <summary>
		/// Gathers every error instead of stopping at the first one, so all invalid fields are
		/// flagged together. The folder tests use DirectoryInfo.Exists on the local file system.
		/// </summary>
		private static BusinessResult VerifierSaisieSansAppelService(EntityInstancePropertyValidatingEventArgs<ParametreDefusionGC, DefusionDossierGC.ParametreDefusionGCView> e)
		{
			BusinessResult businessResult = new BusinessResult();
			if (string.IsNullOrWhiteSpace(e.EntityView.CodeDossier))
			{
				businessResult.AddError(() => e.EntityView.CodeDossier, BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Utilitaires.Defusion.DefusionDossierGCForm.CodeDossierGCNonValide");
			}
			if (string.IsNullOrWhiteSpace(e.EntityView.RepertoireParadoxCoInd) || !new DirectoryInfo(e.EntityView.RepertoireParadoxCoInd).Exists)
			{
					businessResult.AddError(()=>e.EntityView.RepertoireParadoxCoInd, BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Utilitaires.Defusion.DefusionDossierGCForm.RepertoireParadoxCoIndNonValide");
			}	
			else if (businessResult.IsSuccess && !new DirectoryInfo(e.EntityView.RepertoireParadoxCoInd).Name.Equals("B" + e.EntityView.CodeDossier + ".COW"))
			{
				businessResult.AddError(() => e.EntityView.RepertoireParadoxCoInd, BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Utilitaires.Defusion.DefusionDossierGCForm.RepertoireDossierIndivDifferentCodeDossier");
			}

			// The GC folder only has to exist; unlike the co-individual folder, no naming rule
			// ties it to the dossier code.
			if (string.IsNullOrWhiteSpace(e.EntityView.RepertoireParadoxGC) || !new DirectoryInfo(e.EntityView.RepertoireParadoxGC).Exists)
			{
					businessResult.AddError(()=>e.EntityView.RepertoireParadoxGC, BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Utilitaires.Defusion.DefusionDossierGCForm.RepertoireParadoxGCNonValide");
			}	
			if (string.IsNullOrWhiteSpace(e.EntityView.NomBaseLogiqueGc))
			{
				businessResult.AddError(() => e.EntityView.NomBaseLogiqueGc, BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Utilitaires.Defusion.DefusionDossierGCForm.NomBaseLogiqueGcNonValide");
			}
			if (string.IsNullOrWhiteSpace(e.EntityView.CodeUtilisateurGC))
			{
				businessResult.AddError(() => e.EntityView.CodeUtilisateurGC, BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Utilitaires.Defusion.DefusionDossierGCForm.CodeUtilisateurGCNonValide");
			}
			return businessResult;
		}

		/// <summary>
		/// First checks the input on the COCompta side and builds the context, then looks up the GC
		/// domain. It then temporarily switches the client context to the GC base for the GC-side
		/// checks. Each step runs only if the previous ones succeeded.
		/// </summary>
		private static BusinessResult<ContexteDefusionGC> VerifierSaisieUtilisateurAvecAppelsServices(ParametreDefusionGC parametreDefusionGC)
		{
			BusinessResult<ContexteDefusionGC> pResult = Lanlavik.ServiceModel.ServiceProviderHelper<IDefusionDossierGCService>.Instance.ControleSaisieDefusionEtCreationContexteCOCompta(parametreDefusionGC);

			if (pResult.IsSuccess)
			{
				// The domain is looked up from the GC Paradox folder, and merging it means a
				// lookup failure skips the whole GC stage.
				BusinessResult<InfosDomaine> pInfosDomaineGC = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.Common.IDomaineService>.Instance.DonnerInformationsDomaine(parametreDefusionGC.RepertoireParadoxGC);
				pResult.Merge(pInfosDomaineGC);
				if (pResult.IsSuccess)
				{
					// A null context value is turned into an error here, so the block below can
					// read NomBaseLogiqueGc from it.
					if (pResult.Value is null)
					{
						pResult.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Utilitaires.Defusion.DefusionDossierGCForm.DomaineGCNonTrouve");
					}
					else
					{
						//On sauvegarde les valeurs de contexte associé à la base COCompta
						int pIdBaseCO = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId;
						// The current domain and database are saved before the switch so that the
						// finally block can put them back.
						string pBaseCO = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DataBaseName;
						// The finally block restores the COCompta context even if a service call
						// throws. Without it, later calls in the session would keep targeting the
						// GC base.
						try
						{
							//On change les valeurs de contexte associé à la base GC
							ChangerContext(pInfosDomaineGC.Value.DomaineId, pResult.Value.NomBaseLogiqueGc);
							//On réalise les controles associés à la base GC
							BusinessResult<ContexteDefusionGC> pResultControlAppelsServicesGC = Lanlavik.ServiceModel.ServiceProviderHelper<IDefusionDossierGCService>.Instance.ControleSaisieDefusionEtCreationContexteGC(parametreDefusionGC, pResult.Value);
							pResult.MergeAll(pResultControlAppelsServicesGC);
						}
						finally
						{
							//On remet les valeurs de contexte associé à la base COCompta
							ChangerContext(pIdBaseCO, pBaseCO);
						}
					}
				}
				else
				{
					// Reached only when the domain lookup failed. The resource text is passed to
					// CompleteMessage to complete the error messages of that failure.
					pResult.CompleteMessage(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.Defusion.DefusionDossierGCForm.PrefixeErreurRepertoireParadoxGC"));
				}
			}
			return pResult;
		}


		/// <summary>
		/// Applies the new values to a clone of the current client context, then copies that clone
		/// into Current with CopyFrom. The same name is written to DataSetLabel and DataBaseName,
		/// so restoring with the saved database name also sets DataSetLabel to it.
		/// </summary>
		private static void ChangerContext(int domaineId, string baseGc)
		{
			Lanlavik.Progiciel.ServiceModel.ClientContext _InfoOutilsClient = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.Clone();
			_InfoOutilsClient.DomainId = domaineId;
			_InfoOutilsClient.DataSetLabel = baseGc;
			_InfoOutilsClient.DataBaseName = baseGc;
			Lanlavik.Progiciel.ServiceModel.ClientContext.Current.CopyFrom(_InfoOutilsClient);
		}

		#region Commande ChoisirRepertoireBaseParadoxGCCommand
		/// <summary>
		/// Commande associée au bouton.
		/// </summary>
		public ViewCommand ChoisirRepertoireBaseParadoxGCCommand => GetValue(ChoisirRepertoireBaseParadoxGCCommandProperty);

		/// <summary>
		/// Méthode exécutée quand l'utilisateur clique sur le bouton associé à la commande.
		/// </summary>
		private static void ChoisirRepertoireBaseParadoxGC_Execute(object sender, ViewCommandExecutedEventArgs<DefusionDossierGCModule> e)
		{
			// The dialog opens at the current value, and disposing it through using releases the
			// Windows Forms dialog.
			using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
			{
				folderBrowserDialog.SelectedPath = e.EntityView.CurrentItem.RepertoireParadoxGC;
				folderBrowserDialog.ShowNewFolderButton = true;
				// The field is written only on OK, so cancelling keeps the previous folder.
				if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					e.EntityView.CurrentItem.RepertoireParadoxGC = folderBrowserDialog.SelectedPath;
				}
			}
		}
		#endregion

		#region Commande ChoisirRepertoireBaseParadoxCoIndivCommand
		/// <summary>
		/// Commande associée au bouton.
		/// </summary>
		public ViewCommand ChoisirRepertoireBaseParadoxCoIndivCommand => GetValue(ChoisirRepertoireBaseParadoxCoIndivCommandProperty);

		/// <summary>
		/// Méthode exécutée quand l'utilisateur clique sur le bouton associé à la commande.
		/// </summary>
		private static void ChoisirRepertoireBaseParadoxCoIndiv_Execute(object sender, ViewCommandExecutedEventArgs<DefusionDossierGCModule> e)
		{
			// Same pattern as the GC folder picker, but for the co-individual folder that is later
			// matched against "B" + code + ".COW".
			using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
			{
				folderBrowserDialog.SelectedPath = e.EntityView.CurrentItem.RepertoireParadoxCoInd;
				folderBrowserDialog.ShowNewFolderButton = true;
				if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					e.EntityView.CurrentItem.RepertoireParadoxCoInd = folderBrowserDialog.SelectedPath;
				}
			}
		}
		#endregion

		#region Commande ChoisirFichierEchangePrestCommand
		/// <summary>
		/// Commande associée au bouton.
		/// </summary>
		public ViewCommand ChoisirFichierEchangePrestCommand => GetValue(ChoisirFichierEchangePrestCommandProperty);

		/// <summary>
		/// Méthode exécutée quand l'utilisateur clique sur le bouton associé à la commande.
		/// </summary>
		private static void ChoisirFichierEchangePrest_Execute(object sender, ViewCommandExecutedEventArgs<DefusionDossierGCModule> e)
		{
			// The file dialog is preset with the current file name, and the field changes only
			// when the user confirms with OK.
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.FileName = e.EntityView.CurrentItem.FichierEchangePrest;
				if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					e.EntityView.CurrentItem.FichierEchangePrest = openFileDialog.FileName;
				}

			}
		}
		#endregion
		#endregion
	}
}
