using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
	/// <summary>
	/// Classe contenant les règles concernant les fichiers échangés avec la plateforme
	/// </summary>
	public static class FichierPlateformeRules
	{
		/// <summary>
		/// Crée le paramétrage des fonctions plateforme pour un dossier sur la base des paramètres de la préférence <see cref="CO_PrefGenerale"/>
		/// </summary>
		/// <param name="prefGenerale">La préférence servant aux informations du dossier</param>
		/// <param name="cleConfiance">La clé de confiance du dossier génération, si dossier client non PI : récupérée à partir de la préférence du dossier</param>
		/// <param name="cleConfiancePrestataire">La clé de confiance du dossier prestaaire, si dossier client : récupérée à partir de l'entreprise du dossier plateforme</param>
		/// <returns>Le paramétrage pour le dossier</returns>
		public static DossierParamPlateformeIntermediation CreerParametragePlateformeDossier(CO_PrefGenerale prefGenerale, string cleConfiance, string cleConfiancePrestataire)
		{
			// Nullable preference flags that were never set count as false, so a fresh preference
			// gives a folder with sync off and no transition file sent.
			DossierParamPlateformeIntermediation paramPlateformeIntermediationDossier =
		   new DossierParamPlateformeIntermediation
		   {
			   DomainePrestataireId = prefGenerale.CodeDomaineComptable,
			   EstFichierTransitionPIEnvoye = prefGenerale.FichierTransitionPIEnvoye ?? false,
			   EstProposerSynchroEntreeDossier = prefGenerale.SynchroEntreeDossier ?? false,
			   EstSynchoActive = prefGenerale.SynchroPlateforme ?? false, 
			   CleConfiance = cleConfiance, 
			   CleConfiancePrestataire = cleConfiancePrestataire
		   };
			return paramPlateformeIntermediationDossier;
		}

		/// <summary>
		/// Mise à jour du paramétrage - mock
		/// </summary>
		public static void MockMiseAJourParametrageDossierPlateforme()
		{
		}

		/// <summary>
		/// Valider si les identifiants fonctionnels sont bien renseigner à partir du domaine de l'utilisateur
		/// </summary>
		/// <param name="param">Paramètrage du dossier utilisateur à analyser</param>
		/// <returns>Renvoi true si les identifiants sont correctement renseigner, false sinon</returns>
		public static bool EstIdentifiantFonctionnelRenseigne(DossierParamPlateformeIntermediation param)
		{
			// Only the trust key counts here; the provider domain and provider key are not
			// checked.
			return !string.IsNullOrEmpty(param.CleConfiance);
		}

		/// <summary>
		/// Valider si les identifiants fonctionnels sont bien renseigner à partir du domaine de l'utilisateur
		/// dansle contexte d'un installation individuelle du client
		/// </summary>
		/// <param name="param">Paramètrage du dossier utilisateur à analyser</param>
		/// <param name="estPrestataire">Indique si l'installation actuelle est une installation prestataire</param>
		/// <returns>Renvoi true si les identifiants sont correctement renseigner, false sinon</returns>
		public static bool EstIdentifiantFonctionnelRenseigneContexteIndiv(DossierParamPlateformeIntermediation param, bool estPrestataire)
		{
			// A provider installation needs no provider key; an individual installation is valid
			// only when the provider trust key is filled.
			return estPrestataire || !string.IsNullOrEmpty(param.CleConfiancePrestataire);
		}

		/// <summary>
		/// Valider si sur le dossier donnée la synchronisation avec la plateforme est possible
		/// </summary>
		/// <param name="domaineId">Le domaine appelant</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="fournisseur">Le fournisseur</param>
		/// <param name="estInstallationPrestataire">Contexte de l'appel à la synchro Plateforme</param>
		/// <returns>Retourne true si la synchro est possible, false sinon</returns>
		public static Lanlavik.Data.BusinessResult<bool> EstSynchroPlateformePossible(int domaineId, Guid dossierId, IFournisseurDonneesEchangePlateformeBase fournisseur, bool estInstallationPrestataire)
		{
			// Value stays false unless the folder settings are found, so a failed or empty lookup
			// reads as "not possible" while its errors are kept.
			BusinessResult<bool> estSynchroPlateformePossible = new BusinessResult<bool>();
			BusinessResult<DossierParamPlateformeIntermediation> resultParam = fournisseur.DonnerDossierPlateforme(domaineId, dossierId);
			estSynchroPlateformePossible.Merge(resultParam);
			if (resultParam.IsSuccess && resultParam.Value != null)
			{
				// All three must hold: sync active, trust key set, and the provider key set when
				// not in a provider installation.
				estSynchroPlateformePossible.Value = resultParam.Value.EstSynchoActive && FichierPlateformeRules.EstIdentifiantFonctionnelRenseigne(resultParam.Value) && FichierPlateformeRules.EstIdentifiantFonctionnelRenseigneContexteIndiv(resultParam.Value, estInstallationPrestataire);
				if (estSynchroPlateformePossible.Value && estInstallationPrestataire)
				{
					// MergeAll lets the client-type check replace the value, so a provider
					// installation syncs only reference folders or standalone or auxiliary client
					// folders.
					estSynchroPlateformePossible.MergeAll(EstClientTortaLiaAutonomeOuAuxiliaire(dossierId, fournisseur));
				}
			}

			return estSynchroPlateformePossible;
		}

		/// <summary>
		/// Initialise le paramétrage de recherche des fichiers d'un dossier sur la plateforme
		/// </summary>
		/// <param name="dossier">Le dossier</param>
		/// <param name="contexteEchange">Le contexte</param>
		/// <param name="fournisseur">Le fournisseur</param>
		/// <param name="typeDeFlux">Le ou les types de flux</param>
		/// <returns>Retourne le résultat de l'initialisation du paramétrage</returns>
		public static BusinessResult<ParamListeFichierDossier> InitialiserParamRechercheFichiersDossier(Dossier dossier, ContexteEchangeFichierPlateforme contexteEchange, IFournisseurDonneesEchangePlateformeBase fournisseur, params TypeFluxFichier[] typeDeFlux)
		{
			BusinessResult<ParamListeFichierDossier> initParamRechercheFichiersDossier = new BusinessResult<ParamListeFichierDossier>();
			ParamListeFichierDossier paramListeFichierDossier = new ParamListeFichierDossier();
			paramListeFichierDossier.CodeDossier = dossier.Code;
			paramListeFichierDossier.TypesFluxFichier = new System.Collections.Generic.List<TypeFluxFichier>();
			foreach (TypeFluxFichier typeFlux in typeDeFlux)
			{
				paramListeFichierDossier.TypesFluxFichier.Add(typeFlux);
			}
			paramListeFichierDossier.EtatsFichier = new System.Collections.Generic.List<EtatFichier>() { EtatFichier.Nouveau };
			paramListeFichierDossier.Historique = false;

			paramListeFichierDossier.DomaineAppelantId = contexteEchange.DomaineId;
			// The settings are read with the folder's own domain, while the calling domain goes
			// into DomaineAppelantId above.
			BusinessResult<DossierParamPlateformeIntermediation> result = fournisseur.DonnerDossierPlateforme(dossier.DomaineId, dossier.Id);
			initParamRechercheFichiersDossier.Merge(result);
			// When the settings are missing, DomaineId stays 0 and CleConfiance stays null;
			// callers test DomaineId == 0 to detect this.
			if (result.Value != null)
			{
				// A provider installation or a reference folder searches under the caller's domain
				// and key; an individual client searches under the provider's domain and key.
				if (contexteEchange.EstVersionPrestataire || dossier.EstEtalon)
				{
					paramListeFichierDossier.DomaineId = contexteEchange.DomaineId;
					paramListeFichierDossier.CleConfiance = result.Value.CleConfiance;
				}
				else
				{
					// A missing provider domain gives 0, which the receiver reports as an absent
					// provider domain.
					paramListeFichierDossier.DomaineId = result.Value.DomainePrestataireId.GetValueOrDefault();
					paramListeFichierDossier.CleConfiance = result.Value.CleConfiancePrestataire;
				}

			}
			paramListeFichierDossier.OrigineFichier = new System.Collections.Generic.List<OrigineFichier>();
			// A provider looks for files from the main context and an individual client for files
			// from the joint context, so each side gets what the other sent.
			if (contexteEchange.EstVersionPrestataire)
				paramListeFichierDossier.OrigineFichier.Add(OrigineFichier.ContextePricipal);
			else
				paramListeFichierDossier.OrigineFichier.Add(OrigineFichier.ContexteConjoint);

			initParamRechercheFichiersDossier.Value = paramListeFichierDossier;
			return initParamRechercheFichiersDossier;
		}

		/// <summary>
		/// Valider si le dossier donné est présent en tant qu'étalon en BELLATRO Plateforme PI
		/// </summary>
		/// <param name="dossierParamPlateformeIntermediation">Paramètre du dossier donné</param>
		/// <returns>Retourne true si le dossier est présent en tant qu'étalon, false sinon</returns>
		public static bool EstTerminerTransitionVersPlateformeNecessaire(DossierParamPlateformeIntermediation dossierParamPlateformeIntermediation)
		{
			// The transition is still to finish when its file was sent but sync is not yet active;
			// null settings give false.
			return dossierParamPlateformeIntermediation != null && dossierParamPlateformeIntermediation.EstFichierTransitionPIEnvoye &&
			       !dossierParamPlateformeIntermediation.EstSynchoActive;
		}

		/// <summary>
		/// Valider si le dossier donné est initialisé et présent en tant qu'étalon en BELLATRO et sur l'offre plateforme PI, que la synchronisation automatique est enclanchée,
		/// cela veut dire que le traitement de transition est nécessaire
		/// </summary>
		/// <param name="dossierId">Le dossier donné</param>
		/// <param name="estVersionsPrestataire">Si l'installation est prestataire ou non</param>
		/// <param name="estSynchroParametree">Valider si la synchronisation est paramétrée</param>
		/// <param name="dossierParamPlateformeIntermediation">Le paramètre du dossier donné</param>
		/// <param name="fournisseur">Le contexte du fournisseur</param>
		/// <returns>Retourne true si le dossier est présent en tant qu'étalon et que la synchronsiation automatique est enclanchée, false sinon</returns>
		public static BusinessResult<bool> EstTraiterTransitionVersPlateformeNecessaire(Guid dossierId, bool estVersionsPrestataire, bool estSynchroParametree,
			DossierParamPlateformeIntermediation dossierParamPlateformeIntermediation, IFournisseurDonneesEchangePlateformeBase fournisseur)
		{
			var res = new BusinessResult<bool>();

			var result = fournisseur.DonnerDossier(dossierId);
			res.Merge(result);
			// Value stays false when the folder is not found, so the later steps are skipped.
			if (res.IsSuccess && result.Value != null)
			{
				// Reference folders never need this transition.
				res.Value = !result.Value.EstEtalon;
			}

			if (res.IsSuccess && res.Value)
				if (estVersionsPrestataire)
					res.MergeAll(EstClientTortaLiaAutonomeOuAuxiliaire(dossierId, fournisseur));

			// Both conditions use a non-short-circuit &; the parameters must not be null once this
			// step is reached.
			if (res.IsSuccess && res.Value)
				res.Value = !dossierParamPlateformeIntermediation.EstSynchoActive & estSynchroParametree;

			return res;
		}

		/// <summary>
		/// Valider si le dossier donné est présent en tant qu'étalon en BELLATRO et sur l'offre plateforme PI, qu'il n'est pas initialisé, que la synchronisation automatique n'est pas enclanchée,
		/// cela veut dire que la synchronisation des dossiers n'a plus eu lieu, on considère que le transfert doit être refait
		/// </summary>
		/// <param name="dossierId">Le dossier donné</param>
		/// <param name="dossierParamPlateformeIntermediation">Le paramètre du dossier donné</param>
		/// <param name="fournisseur">Le contexte du fournisseur</param>
		/// <returns>Retourne true si le dossier est présent en tant qu'étalon et qu'il n'est pas initialisé et que la synchronsiation automatique n'est pas enclanchée, false sinon</returns>
		public static BusinessResult<bool> EstInitialisationTransitionVersPlateformeNecessaire(Guid dossierId,
			DossierParamPlateformeIntermediation dossierParamPlateformeIntermediation,
			IFournisseurDonneesEchangePlateformeBase fournisseur)
		{
			// Needed only when no transition file was sent yet and a trust key exists; the
			// client-type check can then turn it back to false.
			var res = new BusinessResult<bool>
			{
				Value = !dossierParamPlateformeIntermediation.EstFichierTransitionPIEnvoye &&
				        FichierPlateformeRules.EstIdentifiantFonctionnelRenseigne(dossierParamPlateformeIntermediation)
			};
			if (res.Value)
				res.MergeAll(EstClientTortaLiaAutonomeOuAuxiliaire(dossierId, fournisseur));
			return res;
		}

		/// <summary>
		/// Valider le cas du dossier est un dossier client TortaLia Autonome ou TortaLia Auxiliaire
		/// </summary>
		/// <param name="dossierId">Le dossier donné</param>
		/// <param name="fournisseur">Le fournisseur</param>
		/// <returns>Retourne true si c'est un dossier client TortaLia Autonome ou TortaLia Auxilaire, false sinon</returns>
		public static BusinessResult<bool> EstClientTortaLiaAutonomeOuAuxiliaire(Guid dossierId, IFournisseurDonneesEchangePlateformeBase fournisseur)
		{
			var res = new BusinessResult<bool>();
			var dossierResult = fournisseur.DonnerDossier(dossierId);
			res.Merge(dossierResult);
			// Reference folders count as eligible without looking up a company.
			if (res.IsSuccess && dossierResult.Value != null && dossierResult.Value.EstEtalon)
			{
				res.Value = true;
			}
			else if (res.IsSuccess && dossierResult.Value != null && dossierResult.Value.DossierEntreprise != null)
			{
				var result = fournisseur.DonnerEntrepriseDescriptionInfosComptables(dossierResult.Value.DossierEntreprise.EntrepriseId);
				res.Merge(result);
				if (res.IsSuccess && result.Value != null)
				{
					res.Value = result.Value.TypeComptaClientId == Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptaClient.TortaliaCollaboratif
						|| result.Value.TypeComptaClientId == Lanlavik.CFGIP.General.Parametres.Tiers.TypeComptaClient.TortaliaAuxiliaire;
				}
			}
			return res;

		}
	}
}
