/*
 * Loads company-choice records where every read needs a collaborator Id; without one, both loaders
 * throw ArgumentException before calling any service. A single record comes first from the V1
 * client service. If that fails, it falls back to a folder flagged EstEtalon, and then to a V2
 * read that bypasses rights when the caller allows it. A found record is then tagged with the
 * Bramerio preference. Lists come either from external clients, paged or in one call, or from
 * EstEtalon-type folders, depending on the filter. They then receive each folder's transfer state
 * and the accounting filter. A separate hook copies folder versions onto a list by walking both
 * collections sorted by Id.
 */
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
	internal class ChoixEntreprisePrestataireDataProvider : ChoixEntrepriseDataProviderBase
	{
		#region Singleton

		public static BusinessDataProviderDescription<ChoixEntreprisePrestataireDataProvider> Description { get => _description; }
		private static BusinessDataProviderDescription<ChoixEntreprisePrestataireDataProvider> _description = new BusinessDataProviderDescription<ChoixEntreprisePrestataireDataProvider>(ObjectScope.Application);
		#endregion

		#region Méthodes surchargés

		protected override BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntrepriseService(Guid cle, DateTime dateEntreeAppli, Guid? idCollaborateurEntree, bool outrepasserLesDroits)
		{
			// Checked first so the later reads of idCollaborateurEntree.Value always have a value.
			if (idCollaborateurEntree.IsNullOrEmpty())
			{
				throw new ArgumentException("idCollaborateurEntree ne doit pas être null ou vide.");
			}

			BusinessResult<EntiteChoixEntreprise> businessResult = new BusinessResult<EntiteChoixEntreprise>();
			var serviceV1 = ServiceProvider.Instance.GetService<IChoixEntrepriseServiceV1>();
			var clientChoixEntr = serviceV1.LireClientChoixEntreprise(ExternalServicesHelper.ExternalContextV1, idCollaborateurEntree.Value, dateEntreeAppli, cle);
			// A successful V1 read that carries a value wins; any other outcome goes to the local
			// folder lookup.
			if (clientChoixEntr.IsSuccess && clientChoixEntr.Value != null)
			{
				businessResult.Value = ChoixEntrepriseRules.TransformerVersEntiteChoixEntreprise(clientChoixEntr.Value);
			}
			else
			{
				var dossierEtalonChoixEntrepriseResult = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(cle, Administrations.Enumerations.NiveauContenuDossier.Minimal);
				businessResult.Merge(dossierEtalonChoixEntrepriseResult);
				// The folder is used only if it loads, is not null and is flagged EstEtalon;
				// otherwise the rights-override flag decides the next step.
				if (dossierEtalonChoixEntrepriseResult.IsSuccess && dossierEtalonChoixEntrepriseResult.Value != null && dossierEtalonChoixEntrepriseResult.Value.EstEtalon)
				{
					businessResult.Value = ChoixEntrepriseRules.DossierVersEntiteChoixEntreprise(dossierEtalonChoixEntrepriseResult.Value);
				}
				else if (outrepasserLesDroits)
				{
					// The V2 read repeats the same client lookup with OutrepasserGestionDroits
					// set; if it succeeds with a value, that value becomes the record.
					var critLireClientChoixEntrV2 = new CriteresLireClientChoixEntrepriseV2();
					critLireClientChoixEntrV2.CollaborateurEntree = idCollaborateurEntree.Value;
					critLireClientChoixEntrV2.DateEntree = dateEntreeAppli;
					critLireClientChoixEntrV2.IdClient = cle;
					critLireClientChoixEntrV2.OutrepasserGestionDroits = true;

					var serviceV2 = ServiceProvider.Instance.GetService<IChoixEntrepriseServiceV2>();
					var clientChoixEntrV2 = serviceV2.LireClientChoixEntreprise(ExternalServicesHelper.ExternalContextV1, critLireClientChoixEntrV2);
					if (clientChoixEntrV2.IsSuccess && clientChoixEntrV2.Value != null)
					{
						businessResult.Value = ChoixEntrepriseRules.TransformerVersEntiteChoixEntreprise(clientChoixEntrV2.Value);
					}
				}
				else
				{
					// Without the override, the error recorded is built from the first V1 outcome,
					// tagged ErreurRecuperationEntrepriseGI, and not from the folder lookup.
					businessResult.Merge(BusinessResultHelper.CreateFrom(clientChoixEntr, BusinessErrorKindsCompta.Entreprise.ErreurRecuperationEntrepriseGI));
				}
			}

			if (businessResult.IsSuccess && businessResult.Value != null)
			{
				// EstImmoWebActive is set only when merging this lookup leaves the overall result
				// successful.
				BusinessResult<bool> estDossierUtilisantBramerio = ServiceProviderHelper<IPrefGeneraleService>.Instance.ObtenirDossierUtiliseBramerio(businessResult.Value.Id);
				businessResult.Merge(estDossierUtilisantBramerio);

				if (businessResult.IsSuccess)
				{
					businessResult.Value.EstImmoWebActive = estDossierUtilisantBramerio.Value;
				}
			}
			return businessResult;
		}

		protected override BusinessResult<List<EntiteChoixEntreprise>> LireListeEntiteChoixEntrepriseService(ChoixEntrepriseFiltre choixEntrepriseFiltre, DateTime dateEntreeAppli, Guid? idCollaborateurEntree)
		{
			if (idCollaborateurEntree.IsNullOrEmpty())
			{
				throw new ArgumentException("idCollaborateurEntree ne doit pas être null ou vide.");
			}

			BusinessResult<List<EntiteChoixEntreprise>> businessResult = new BusinessResult<List<EntiteChoixEntreprise>>();
			businessResult.Value = new List<EntiteChoixEntreprise>();

			// The two loading branches exclude each other through VoirUniquementEtalons. False
			// with the Entreprise flag loads external clients, and true with the Etalon flag loads
			// EstEtalon-type folders. Any other combination returns an empty, non-null list.
			if (choixEntrepriseFiltre.TypeDossierACharger.HasFlag(TypeDossierChoixEntreprise.Entreprise) && !choixEntrepriseFiltre.VoirUniquementEtalons)
			{
				var serviceV1 = ServiceProvider.Instance.GetService<IChoixEntrepriseServiceV1>();
				var criteresChargerListeClientChoixEntr = ChoixEntrepriseRules.TransformerVersEntiteChoixEntrepriseV1(choixEntrepriseFiltre, dateEntreeAppli, idCollaborateurEntree.Value);
				if (choixEntrepriseFiltre.GererPagination)
				{
					// Each block call returns the next start Id through idSuivant. The loop stops
					// after a failed block or when no next Id comes back. For example, if blocks
					// A, B and C return a next Id after A and B but none after C, there are three
					// calls.
					Guid? idDebut = null;
					Guid? idSuivant = null;
					do
					{
						SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> clientChoixEntr = serviceV1.LireClientsChoixEntrepriseParBloc(ExternalServicesHelper.ExternalContextV1, criteresChargerListeClientChoixEntr, idDebut, out idSuivant);
						if (clientChoixEntr.IsSuccess)
						{
							foreach (var client in clientChoixEntr.Value)
							{
								businessResult.Value.Add(ChoixEntrepriseRules.TransformerVersEntiteChoixEntreprise(client));
							}
						}
						else
						{
							businessResult.Merge(BusinessResultHelper.CreateFrom(clientChoixEntr, BusinessErrorKindsCompta.Entreprise.ErreurRecuperationEntrepriseGI));
						}
						idDebut = idSuivant;
					} while (businessResult.IsSuccess && !idSuivant.IsNullOrEmpty());
				}
				else
				{
					SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> clientChoixEntr = serviceV1.LireClientsChoixEntreprise(ExternalServicesHelper.ExternalContextV1, criteresChargerListeClientChoixEntr);
					if (clientChoixEntr.IsSuccess)
					{
						foreach (var client in clientChoixEntr.Value)
						{
							businessResult.Value.Add(ChoixEntrepriseRules.TransformerVersEntiteChoixEntreprise(client));
						}
					}
					else
					{
						businessResult.Merge(BusinessResultHelper.CreateFrom(clientChoixEntr, BusinessErrorKindsCompta.Entreprise.ErreurRecuperationEntrepriseGI));
					}
				}

				if (businessResult.IsSuccess && businessResult.Value != null)
				{
					// The preference call returns the list to keep, and it replaces Value only
					// when that call succeeded.
					BusinessResult<List<EntiteChoixEntreprise>> chargerPrefImmoResult = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ChargerPrefModuleImmoWebPourListeEntiteChoixEntreprise(businessResult.Value);
					businessResult.Merge(chargerPrefImmoResult);
					if (chargerPrefImmoResult.IsSuccess && businessResult.Value != null)
					{
						businessResult.Value = chargerPrefImmoResult.Value;
					}
				}
			}

			if (choixEntrepriseFiltre.TypeDossierACharger.HasFlag(TypeDossierChoixEntreprise.Etalon) && choixEntrepriseFiltre.VoirUniquementEtalons)
			{
				// Cas, Partage liste d'entreprise
				ChoixEntrepriseFiltre choixEntrepriseFiltreLocal = choixEntrepriseFiltre.DeepCopy();
				choixEntrepriseFiltreLocal.TypeDossierACharger = TypeDossierChoixEntreprise.Etalon;

				BusinessResult<List<EntiteChoixEntreprise>> listeDossierEtalon = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ChargerListeEntiteChoixEntreprise(choixEntrepriseFiltreLocal);

				businessResult.Merge(listeDossierEtalon);
				// Folders are appended whenever a list came back, even if the load also reported
				// an error.
				if (listeDossierEtalon.Value != null)
				{
					businessResult.Value.AddRange(listeDossierEtalon.Value);
				}
			}

			// This enrichment runs on whichever branch filled the list, and it is skipped when the
			// list is empty or an earlier step failed.
			if (businessResult.IsSuccess && !businessResult.Value.IsNullOrEmpty())
			{
				List<Guid> listeIdEntreprise = new List<Guid>();
				foreach (EntiteChoixEntreprise entp in businessResult.Value)
				{
					listeIdEntreprise.Add(entp.Id);
				}

				BusinessResult<Dictionary<Guid, TypeDossierTransfert>> resultEtatDossier = ServiceProviderHelper<IDossierService>.Instance.LireEtatListeDossiers(listeIdEntreprise);
				businessResult.Merge(resultEtatDossier);

				if (businessResult.IsSuccess && !resultEtatDossier.Value.IsNullOrEmpty())
				{
					foreach (var etatPourEntrepriseId in resultEtatDossier.Value)
					{
						// Keys with no matching entry are ignored, and only the first entry with a
						// given Id receives the state.
						EntiteChoixEntreprise entp = businessResult.Value.FirstOrDefault(e => e.Id.IsEqual(etatPourEntrepriseId.Key));
						if (entp != null)
						{
							if (entp.PartiePrestataire == null)
							{
								entp.PartiePrestataire = new EntiteChoixEntreprisePrest();
							}
							entp.PartiePrestataire.EtatDossier = etatPourEntrepriseId.Value;
						}
					}

					AppliquerFiltreComptaChoixEntreprise(choixEntrepriseFiltre, businessResult.Value);
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Copies VersionDossier from the extra folder information onto companies with the same Id.
		/// An empty or null list returns a successful result without calling the service.
		/// </summary>
		protected override BusinessResult CompleterListeEntreprise(List<EntiteChoixEntreprise> listeEntiteEntreprise)
		{
			BusinessResult resultat = new BusinessResult();

			if (listeEntiteEntreprise.IsNullOrEmpty())
			{
				return resultat;
			}

			IEnumerable<Guid> listeIdEntreprise = listeEntiteEntreprise.Select(entp => entp.Id);
			BusinessResult<List<InformationsComplementairesDossier>> infosComplDosResult = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ObtenirInformationsComplementairesDossier(listeIdEntreprise);
			resultat.Merge(infosComplDosResult);
			if (resultat.IsSuccess && !infosComplDosResult.Value.IsNullOrEmpty())
			{
				// Both sides are sorted by Id so a single forward walk can pair them.
				var infosComplendosTries = infosComplDosResult.Value.OrderBy(infosDos => infosDos.EntrepriseId);
				var listeEntreprisesTriees = listeEntiteEntreprise.OrderBy(entiteChoixEnt => entiteChoixEnt.Id);
				//on va associer la version des dossiers à la liste des entreprises disponibles
				int i = 0;
				int j = 0;
				while (i < listeEntreprisesTriees.Count() && j < infosComplendosTries.Count())
				{
					InformationsComplementairesDossier infosComplDos;
					var entreprise = listeEntreprisesTriees.ElementAt(i);
					infosComplDos = infosComplendosTries.ElementAt(j);

					if (entreprise != null && infosComplDos != null && entreprise.Id.IsEqual(infosComplDos.EntrepriseId))
					{
						// A null VersionDossier leaves the company as it is, and no provider
						// section is created for it.
						if (infosComplDos.VersionDossier != null)
						{
							if (entreprise.PartiePrestataire == null)
							{
								entreprise.PartiePrestataire = new EntiteChoixEntreprisePrest();
							}
							entreprise.PartiePrestataire.VersionDossier = infosComplDos.VersionDossier;
						}
						i++;
						j++;
					}
					else
					{
						i++;
					}
				}
			}
			return resultat;
		}

		#endregion
	}
}
