using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Configuration;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Executable;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	/// <summary>
	/// Manager de l'harmonisation dossier.
	/// </summary>
	public class HarmonisationDossierManager
	{
		/// <summary>
		/// Instance unique du manager.
		/// </summary>
		private static HarmonisationDossierManager _instance;

		/// <summary>
		/// Propriété dictant si un traitement est en cours sur le dossier.
		/// </summary>
		private bool _estEnCoursTraitement;

		/// <summary>
		/// Instance unique du manager.
		/// </summary>
		public static HarmonisationDossierManager Instance
		{
			get
			{
				// The instance is created on first access, which is also when the constructor
				// registers the file-entry delegates.
				if (_instance == null)
				{
					_instance = new HarmonisationDossierManager();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Constructeur privé.
		/// </summary>
		private HarmonisationDossierManager()
		{
			// Registers with the client helper the two ways of entering a file, by id or outside a
			// file.
			HarmonisationDossierClientHelper.Instance.Initialize(
				new DelegateEntreeDossier(LanceurChoixEntreeDossier.CommandChoixEntreeDossierParId),
				new DelegateEntreeHorsDossier(LanceurChoixEntreeDossier.CommandChoixEntreeDossierContexteHorsDossier));
		}

		/// <summary>
		/// Execution de l'harmonisation sur le dossier courant.
		/// </summary>
		/// <param name="dossierId">Dossier sur lequel executer l'harmonisation.</param>
		/// <param name="scenario">Scenario a executer.</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise du dossier sur lequel executer l'harmonisation.</param>
		/// <returns>Resultat du traitement.</returns>
		public BusinessResult ExecuterScenarioSurDossierCourant(Guid dossierId, ScenarioHarmonisation scenario, Guid entrepriseId)
		{
			BusinessResult resultat = new BusinessResult();
			// The flag is shared by all three entry points, so a run already in progress makes any
			// of them return at once with a fresh result and no dialog.
			if (this._estEnCoursTraitement)
			{
				return resultat;
			}

			try
			{
				this._estEnCoursTraitement = true;
				bool estBaseDedieCollaboratifOuAuxiliaire = false;
				if (resultat.IsSuccess)
				{
					// Si c'est le collaboratif, on prévient l'auxiliaire qu'il perdra les écritures non réceptionnées.
					BusinessResult<bool> resultEstBaseDedieeCollaboratifOuAuxiliaire = HarmonisationDossierManager.EstBaseDedieeCollaboratifOuAuxiliaire(entrepriseId);
					resultat.Merge(resultEstBaseDedieeCollaboratifOuAuxiliaire);
					// Value can be read even when the lookup failed, because
					// EstBaseDedieeCollaboratifOuAuxiliaire sets false on every failure path; the
					// IsSuccess test below then stops the run.
					estBaseDedieCollaboratifOuAuxiliaire = resultEstBaseDedieeCollaboratifOuAuxiliaire.Value;
				}

				// The confirmation is asked before any pilot is created, so refusing leaves the
				// file untouched and the result still successful.
				if (resultat.IsSuccess && EstTraitementAFaire(estBaseDedieCollaboratifOuAuxiliaire))
				{
					PiloteHarmonisationDossier piloteHarmo = new PiloteHarmonisationDossier(dossierId, scenario);
					piloteHarmo.Execute();

					// Si aucun parametrage n'est actif pour ce scenario, on affiche un message d'avertissement.
					if (piloteHarmo.RapportTraitementResultat != null)
					{
						TreatmentDetailParameters treatmentParameters = new TreatmentDetailParameters { TreatmentReport = piloteHarmo.RapportTraitementResultat };
						TreatmentDetailForm.ShowDialog(treatmentParameters);

						// The publication warning is shown only after the report dialog closes,
						// and only when the treatment succeeded with a state on a dedicated base.
						if (object.Equals(piloteHarmo.RapportTraitementResultat.TreatmentState, Progiciel.Data.Treatment.TreatmentState.Success)
							&& estBaseDedieCollaboratifOuAuxiliaire)
						{
							DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.PublicationApresHarmo", MessageBoxButton.OK);
						}

						// Only this single-file path clears and reloads the caches, and only when
						// a report exists.
						ViderEtPrechargerCache(new ObjectContext(null));
					}
					else
					{
						DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.ScenarioAucunParametreActive", MessageBoxButton.OK);
					}
				}
			}
			finally
			{
				// Clearing the flag in finally keeps a thrown exception from leaving it set, which
				// would make every later call return without doing anything.
				this._estEnCoursTraitement = false;
			}

			return resultat;
		}

		/// <summary>
		/// Execution de l'harmonisation en masse.
		/// </summary>
		/// <param name="listeDossierId">Dossiers sur lesquels executer l'harmonisation.</param>
		/// <param name="scenario">Scenario a executer.</param>
		public void ExecuterScenarioSurListeDossier(List<Guid> listeDossierId, ScenarioHarmonisation scenario)
		{
			if (this._estEnCoursTraitement)
			{
				return;
			}

			try
			{
				this._estEnCoursTraitement = true;

				// The pilot receives the file currently open in the UI context as well as the list
				// to process.
				PiloteHarmonisationListeDossier piloteHarmo = new PiloteHarmonisationListeDossier(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, listeDossierId, scenario);
				piloteHarmo.Execute();

				// A null or empty report list is read as no active setting for this scenario.
				if (!piloteHarmo.ListeRapportResultat.IsNullOrEmpty())
				{
					// Prépare l'affichage des rapports
					string titreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.FenetreRapportTitre");
					UIFormProxy<ListeRapportTraitementFormProxy>.Instance.AfficherListeRapports(titreFenetre, piloteHarmo.ListeRapportResultat);
				}
				else
				{
					// Si aucun parametrage n'est actif pour ce scenario, on affiche un message d'avertissement.
					DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.ScenarioAucunParametreActive", MessageBoxButton.OK);
				}
			}
			finally
			{
				this._estEnCoursTraitement = false;
			}
		}

		/// <summary>
		/// Execution des harmonisations Automatiques lors de l'entree dans l'appli.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier.</param>
		/// <param name="modeSilencieux">Si true pas de boîte de dialogue.</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise du dossier sur lequel executer l'harmonisation.</param>
		/// <returns>Resultat de l'execution.</returns>
		public BusinessResult<bool> ExecuterAutoEntreeAppli(Guid dossierId, bool modeSilencieux, Guid entrepriseId)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>();
			if (this._estEnCoursTraitement)
			{
				return resultat;
			}

			try
			{
				this._estEnCoursTraitement = true;

				BusinessResult<Dictionary<Guid, List<ScenarioHarmonisation>>> resultListeScenarioAutomatique = this.ObtenirListeScenarioAutomatique(dossierId);
				resultat.Merge(resultListeScenarioAutomatique);

				// An empty dictionary, which is also what a null answer from the service becomes,
				// means no automatic scenario, so nothing is asked and Value stays false.
				if (resultListeScenarioAutomatique.IsSuccess && resultListeScenarioAutomatique.Value.Count > 0)
				{
					bool estBaseDedieCollaboratifOuAuxiliaire = false;
					if (resultat.IsSuccess)
					{
						// Si c'est le collaboratif, on prévient l'auxiliaire qu'il perdra les écritures non réceptionnées.
						BusinessResult<bool> resultEstBaseDedieeCollaboratifOuAuxiliaire = HarmonisationDossierManager.EstBaseDedieeCollaboratifOuAuxiliaire(entrepriseId);
						resultat.Merge(resultEstBaseDedieeCollaboratifOuAuxiliaire);
						estBaseDedieCollaboratifOuAuxiliaire = resultEstBaseDedieeCollaboratifOuAuxiliaire.Value;
					}

					if (resultat.IsSuccess && EstTraitementAFaire(estBaseDedieCollaboratifOuAuxiliaire))
					{
						PiloteHarmonisationEntreeDossier piloteHarmo = new PiloteHarmonisationEntreeDossier(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, resultListeScenarioAutomatique.Value);
						piloteHarmo.Execute();

						// Silent mode only hides the reports and the publication warning; the
						// Yes/No confirmation from EstTraitementAFaire is still shown when the
						// base is dedicated.
						if (!modeSilencieux && !piloteHarmo.ListeRapportResultat.IsNullOrEmpty())
						{
							// Prépare l'affichage des rapports
							string titreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.FenetreRapportTitre");
							UIFormProxy<ListeRapportTraitementFormProxy>.Instance.AfficherListeRapports(titreFenetre, piloteHarmo.ListeRapportResultat);

							// True means reports were displayed, so it stays false in silent mode
							// or when no report came back, even if scenarios ran.
							resultat.Value = true;

							// One report in SucessWithState is enough to trigger the warning.
							if (piloteHarmo.ListeRapportResultat.Any(res => object.Equals(res.TreatmentState, Progiciel.Data.Treatment.TreatmentState.Success))
								&& estBaseDedieCollaboratifOuAuxiliaire)
							{
								DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.PublicationApresHarmo", MessageBoxButton.OK);
							}
						}
					}
				}
			}
			finally
			{
				this._estEnCoursTraitement = false;
			}

			return resultat;
		}

		/// <summary>
		/// Obtenir la liste des scenarios automatiques.
		/// Sous forme de dictionnaire Parametrage Harmonisation / Liste des scenarios.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier.</param>
		/// <returns>Liste des scenarios en scenario automatique.</returns>
		private BusinessResult<Dictionary<Guid, List<ScenarioHarmonisation>>> ObtenirListeScenarioAutomatique(Guid dossierId)
		{
			// Cree un resultat.
			BusinessResult<Dictionary<Guid, List<ScenarioHarmonisation>>> resultat = new BusinessResult<Dictionary<Guid, List<ScenarioHarmonisation>>>() { Value = new Dictionary<Guid, List<ScenarioHarmonisation>>() };

			// Cree un contexte.
			ObjectContext context = new ObjectContext(null);

			// Obtient le perimetre du domaine courant.
			BusinessResult<Perimetre> resPerimetre = context.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription)
															.DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
			resultat.Merge(resPerimetre);

			// Si le perimetre n'a pas de faute.
			if (resultat.IsSuccess)
			{
				BusinessResult<Dictionary<Guid, List<ScenarioHarmonisation>>> res = ServiceProviderHelper<IScenarioHarmonisationService>.Instance.ChargerListeScenarioAutomatique(ClientContext.Current.DomainId, dossierId, resPerimetre.Value.Id);
				resultat.Merge(res);

				// A null answer keeps the empty dictionary set at creation, so callers can read
				// Count without a null check.
				if (res.IsSuccess && res.Value != null)
				{
					resultat.Value = res.Value;
				}
			}

			return resultat;
		}

		/// <summary>
		/// Vide et précharge le cache.
		/// </summary>
		/// <param name="contexte">Contexte à utiliser.</param>
		private static void ViderEtPrechargerCache(IObjectProvider contexte)
		{
			// Vide les caches
			CacheHelper.ClearAllCache();

			// Lance les prechargements necessaires.
			PrechargeurCaches.Instance.Lancer(contexte, true);
		}

		/// <summary>
		/// Indique si le dossier est dedie auxiliaire et comptable client ou collaboratif.
		/// </summary>
		/// <param name="entrepriseId">Entreprise du dossier.</param>
		/// <returns>True si le dossier est a une entreprise dediee a l'auxiliaire.</returns>
		private static BusinessResult<bool> EstBaseDedieeCollaboratifOuAuxiliaire(Guid entrepriseId)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>();

			// The result is true only when the client accounting type is one of the two listed, at
			// least one collaborative module is active and the collaborative settings mark the
			// base as dedicated. A failed read or any missing level gives false.
			BusinessResult<Entreprise> resultEntreprise = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(entrepriseId);
			resultat.Merge(resultEntreprise);

			if (resultEntreprise.IsSuccess && resultEntreprise.Value != null
				&& resultEntreprise.Value.Description != null
				&& resultEntreprise.Value.Description.InformationsComptables != null)
			{
				if (resultEntreprise.Value.Description.InformationsComptables.TypeComptaClientId == TypeComptaClient.ComptaClientEnterElec ||
					resultEntreprise.Value.Description.InformationsComptables.TypeComptaClientId == TypeComptaClient.ComptaClientDflow)
				{
					// Any single one of these seven modules is enough.
					if (DroitsRules.EstModuleActifSurEntreprise(resultEntreprise.Value, TypeModuleComptaCollaboratif.SaisieWeb)
						|| DroitsRules.EstModuleActifSurEntreprise(resultEntreprise.Value, TypeModuleComptaCollaboratif.CollaboratifComptaReimputation)
						|| DroitsRules.EstModuleActifSurEntreprise(resultEntreprise.Value, TypeModuleComptaCollaboratif.CollaboratifComptaOdg)
						|| DroitsRules.EstModuleActifSurEntreprise(resultEntreprise.Value, TypeModuleComptaCollaboratif.QualiBanq)
						|| DroitsRules.EstModuleActifSurEntreprise(resultEntreprise.Value, TypeModuleComptaCollaboratif.CollaboratifComptaClients)
						|| DroitsRules.EstModuleActifSurEntreprise(resultEntreprise.Value, TypeModuleComptaCollaboratif.CollaboratifComptaLivresAuxiliaires)
						|| DroitsRules.EstModuleActifSurEntreprise(resultEntreprise.Value, TypeModuleComptaCollaboratif.ConsultationWeb))
					{
						BusinessResult<ParamCollaboratif> resultatParametrageCollab = ServiceProviderHelper<IParamCollaboratifService>.Instance.ChargerParametrageCollaboratif();
						resultat.Merge(resultatParametrageCollab);

						// resultat.IsSuccess also covers the company read merged above, so either
						// failure gives false.
						if (resultat.IsSuccess && resultatParametrageCollab.Value != null)
						{
							resultat.Value = resultatParametrageCollab.Value.EstBaseDediee;
						}
						else
						{
							resultat.Value = false;
						}
					}
					else
					{
						resultat.Value = false;
					}
				}
				else
				{
					resultat.Value = false;
				}
			}
			else
			{
				resultat.Value = false;
			}

			return resultat;
		}

		/// <summary>
		/// Indique que l'on peut lancer le traitement sur le dossier.
		/// </summary>
		/// <param name="estBaseDedieeCollaboratifOuAuxiliaire">True si le dossier est dedie auxiliaire et comptable client ou collaboratif.</param>
		/// <returns>True si le traitement est poursuivi.</returns>
		private static bool EstTraitementAFaire(bool estBaseDedieeCollaboratifOuAuxiliaire)
		{
			bool resultat;
			// When the base is not dedicated, no question is asked and the treatment goes on.
			if (estBaseDedieeCollaboratifOuAuxiliaire)
			{
				MessageBoxResult messageBoxResult = DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.ConfirmationReceptionAvantHarmo", MessageBoxButton.YesNo);

				// Any answer other than Yes cancels the treatment.
				if (object.Equals(messageBoxResult, MessageBoxResult.Yes))
				{
					resultat = true;
				}
				else
				{
					resultat = false;
				}
			}
			else
			{
				resultat = true;
			}
			return resultat;
		}
	}
}
