using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using System;
using System.Text;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	public static class LanceurEchangesPrest
	{
		#region Méthodes

		/// <summary>
		/// Méthode permettant de creer la commande d'ouverture de l'assistant d'echange
		/// </summary>
		public static DelegateCommand CreerDelegateCommandLanceurEchangesPrest(Type commandOwnerType)
		{
			return new DelegateCommand("PreferencesComptaCommand", commandOwnerType, LanceurEchangesPrestCommandExecuted);
		}

		/// <summary>
		/// Méthode permettant de creer la commande de lancement paramétrage cynebex
		/// </summary>
		public static DelegateCommand CreerDelegateCommandParametrageCynebexPubliDossiersEtalonsCommand(Type commandOwnerType)
		{
			return new DelegateCommand("ParametrageCynebexPubliDossiersEtalonsCommand", commandOwnerType, ParametrageCynebexPubliDossiersEtalonsCommandExecuted);
		}

		/// <summary>
		/// Méthode déclenchée lors de l'exécution de la Command LanceurEchangesPrestCommand
		/// </summary>
		/// <param name="parameter">parametre de la commande non utilisé</param>
		private static void LanceurEchangesPrestCommandExecuted(object parameter)
        {
            RightType? fonctionRight;
            // The right checked depends on the running mode: InteropViniVinifera uses the
            // send-exchange function right, other modes the composite access right.
            if(ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.InteropViniVinifera)
            {
                fonctionRight = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.EchangesPrestataires.EnvoyerEchangePrestataire);
            }
            else
            {
                fonctionRight = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Composites.AccesEnvoyerEchangePrestataire);
            }
            // A missing right (null) is treated as a refusal, the same as any value other than
            // Allow.
            if (fonctionRight.HasValue && fonctionRight.Value == RightType.Update)
            {
                LancerEchangePrestataire();
			}
			else
			{
                DialogBox.Warning(ApplicationResources.Instance.GetString("Common.Droits.Droits.FonctionaliteNonAutorisee"));
            }
		}

		/// <summary>
		/// Méthode déclenchée lors de l'exécution de la Command ParametrageCynebexPubliDossiersEtalonsCommand
		/// </summary>
		/// <param name="parameter">parametre de la commande non utilisé</param>
		private static void ParametrageCynebexPubliDossiersEtalonsCommandExecuted(object parameter)
		{
			LancerParametrageCynebexPubliDossiersEtalons();
		}

		/// <summary>
		/// Formulaire visant à definir les parametres de chaque dossier étalon à destination Cynebex
		/// </summary>
		public static void LancerParametrageCynebexPubliDossiersEtalons()
		{
			ObjectContext context = new ObjectContext();
			BusinessResult resultat = new BusinessResult();

			//Les dossiers à repartir pour l'echange CO->CYNEBEX sont les dossiers étalons, ils sont donc rechargés du cloud sans prendre en compte les filtres sur la source d'origine
			BusinessResult<System.Collections.Generic.List<Administrations.Etalons.DossierEtalon>> resultatListeEtalon = ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeDossierEtalon();
			resultat.Merge(resultatListeEtalon);

			if (resultat.IsSuccess && resultatListeEtalon.Value != null)
			{
				ListeEchangeCynebexInterop listeInterop = new ListeEchangeCynebexInterop();
				// The initial capacity only presizes the list; it places no limit on the number of
				// dossiers.
				listeInterop.Items = new System.Collections.Generic.List<EchangeCynebexInterop>(8);
				foreach (Administrations.Etalons.DossierEtalon dossierEtalon in resultatListeEtalon.Value)
				{
					// The loop stops at the first error, so at most one dossier's error from this
					// loop ends up in the message.
					if (!resultat.IsSuccess)
					{
						break;
					}
					EchangeCynebexInterop echangeInterop = new EchangeCynebexInterop();
					echangeInterop.DossierId = dossierEtalon.Id;
					echangeInterop.CodeDossier = dossierEtalon.Code;
					echangeInterop.EstDossierEtalon = true;
					BusinessResult<System.Collections.Generic.List<Periodes.Exercices.Exercice>> resultatExistenceExercices;
					// Dossiers in the current domain have their fiscal years loaded through the
					// local data provider; others go through the exercise service with their own
					// domain id.
					if (dossierEtalon.DomaineId == UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine)
					{
						resultatExistenceExercices = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(dossierEtalon.Id);
					}
					else
					{
						resultatExistenceExercices = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(dossierEtalon.Id, dossierEtalon.DomaineId);
					}
					resultat.Merge(resultatExistenceExercices);
					if (resultat.IsSuccess)
					{
						// Each template dossier must have exactly one fiscal year: none and
						// several are both errors, and only a dossier with a single year is added
						// to the publication list.
						if (resultatExistenceExercices.Value.IsNullOrEmpty())
						{
							resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.ExoInnexistant", dossierEtalon.Code);
						}
						else if (resultatExistenceExercices.Value.Count != 1)
						{
							resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.PlusieursExos", dossierEtalon.Code);
						}
						else
						{
							// The code list is just the single year's code, formatted with the
							// invariant culture so the text does not depend on the user's locale.
							echangeInterop.ListeCodeExercice = resultatExistenceExercices.Value[0].Code.ToString(System.Globalization.CultureInfo.InvariantCulture);
							echangeInterop.CodeExerciceCourant = resultatExistenceExercices.Value[0].Code;
							listeInterop.Items.Add(echangeInterop);
						}
					}
				}

				// Publication is all or nothing: if any dossier failed, nothing is sent and the
				// collected messages are shown instead.
				if (resultat.IsSuccess)
				{
					using (EchangeInteropServiceSender service = new EchangeInteropServiceSender())
					{
						service.PublierEtalons(listeInterop);
					}
				}
				else
				{
					StringBuilder builder = new StringBuilder(string.Empty);
					foreach (Lanlavik.Data.Internal.BusinessViolation erreur in resultat.AllErrors())
					{
						// Messages are joined by a single space, with no leading separator before
						// the first one.
						if (!builder.IsEmpty())
						{
							builder.Append(" ");
						}
						builder.Append(erreur.Message);
					}

					MessageBox.Show(builder.ToString(), ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.ErreurInattendue"), MessageBoxButton.OK, MessageBoxImage.Warning);

				}
			}
		}

		/// <summary>
		/// Méthode permettant de lancer un échange prestataire
		/// </summary>
		public static void LancerEchangePrestataire()
		{
			// When the CO to Vinifera export has been launched instead, the exchange wizard is not
			// opened.
			if (!EstLanceExportCoInViniVinifera())
			{
                UIFormProxy<AssistantEnvoiEchangePrestFormProxy>.Instance.LancerAssistantEnvoi(TypeAppelantEchange.PlanComptable);//Passage en proxy pour eviter le startup de Wpf... 
			}
		}

		/// <summary>
		/// Test si lancement export co-ViniVinifera
		/// </summary>
		/// <returns>Raise renvoi Vrai si la fenetre popup CO->Vinifera est affichée; Faux sinon</returns>
		private static bool EstLanceExportCoInViniVinifera()
		{
			bool retour = false;
			// Both conditions are required: interop must be allowed and the application must run
			// in InteropViniVinifera mode.
			if (ApplicationHelper.EstInteropAutorise&&ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.InteropViniVinifera)
			{
				BusinessResult<CO_PrefGenerale> resultatPreference = new ObjectContext().InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
				if (resultatPreference.IsSuccess)
				{
					// A missing preference or an empty default export leaves retour false, so the
					// regular wizard opens.
					if (resultatPreference.Value != null
						&& !resultatPreference.Value.ExportDefaut.IsNullOrEmpty())
					{
						using (EchangeInteropServiceSender client = new EchangeInteropServiceSender())
						{
							// retour becomes true only when the interop file exists, and it is set
							// before the export is launched.
							if (client.EstFichierCoInViniExistant())
							{
								retour = true;
								client.LancerExportVinifera(resultatPreference.Value.ExportDefaut);
							}
						}
					}
				}
			}
			return retour;
		}

		/// <summary>
		/// Méthode permettant de lancer un échange prestataire 
		/// Aprés "clotûre partielle" d'un exercice ou clotûre du dernier exo
		/// </summary>
		public static void LancerEchangePrestataireApresClotureExercice()
		{
			//Traitements spécifiques aux tortalia autonome : échange ressource, clotûre des comptes de résultat, ...
			if (EstAutoriseLancementEchangeApresClotureExo())
			{
				UIFormProxy<AssistantEnvoiEchangePrestFormProxy>.Instance.LancerAssistantEnvoi(TypeAppelantEchange.ApresClotureExercice);//Passage en proxy pour eviter le startup de Wpf... 
			}
		}

		/// <summary>
		/// Test si lancement échange après clôture
		/// </summary>
		/// <returns>Raise renvoi Vrai si l'assistant d'échange d'echange peut se lancer automatiquement après la clotûre des exercices; Faux sinon</returns>
		private static bool EstAutoriseLancementEchangeApresClotureExo()
		{
			bool retour = false;
			CFGIP.General.Tiers.Entreprise dossier = new ObjectContext().InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise;
			// A dossier without accounting information gives false, so no wizard opens after the
			// closing.
			if (dossier?.Description?.InformationsComptables != null)
			{
				retour = EchangesCollaboratifRules.EstContextePrestTortaliaAutonome(ApplicationHelper.ModeFonctionnement, dossier.Description.InformationsComptables.TypeComptaClientId);
			}
			return retour;
		}
		#endregion
	}
}
