/*
 * Loads company-choice records by calling the company-choice service directly, passing it only the
 * filter or key. For a list, it gathers the Ids of the loaded companies and asks the folder
 * service for all their transfer states in one call. Each state is written into the provider
 * section of the entry with that Id, and the section is created when it is missing. The base
 * class's accounting filter is then applied to that same list.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
	internal class ChoixEntrepriseIndivDataProvider : ChoixEntrepriseDataProviderBase
	{
		#region Singleton

		public static BusinessDataProviderDescription<ChoixEntrepriseIndivDataProvider> Description { get => _description; }
		private static BusinessDataProviderDescription<ChoixEntrepriseIndivDataProvider> _description = new BusinessDataProviderDescription<ChoixEntrepriseIndivDataProvider>(ObjectScope.Application);
		#endregion

		#region Méthodes surchargés

		/// <summary>
		/// Methode appelé pour charger un enregistrement.
		/// </summary>
		protected override BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntrepriseService(Guid cle, DateTime dateEntreeAppli, Guid? idCollaborateurEntree, bool outrepasserLesDroits)
		{
			// Only the key is forwarded; the entry date, collaborator and rights-override flag are
			// not used here.
			return ServiceProviderHelper<IChoixEntrepriseService>.Instance.ChargerEntiteChoixEntreprise(cle);
		}

		/// <summary>
		/// Methode appelé pour charger la liste des enregistrements.
		/// </summary>
		protected override BusinessResult<List<EntiteChoixEntreprise>> LireListeEntiteChoixEntrepriseService(ChoixEntrepriseFiltre choixEntrepriseFiltre, DateTime dateEntreeAppli, Guid? idCollaborateurEntree)
		{
			var result = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ChargerListeEntiteChoixEntreprise(choixEntrepriseFiltre);

			// The state lookup runs only when the first load succeeded and returned at least one
			// entry.
			if (result.IsSuccess && !result.Value.IsNullOrEmpty())
			{
				List<Guid> listeIdEntreprise = new List<Guid>();
				foreach (EntiteChoixEntreprise entp in result.Value)
				{
					listeIdEntreprise.Add(entp.Id);
				}

				BusinessResult<Dictionary<Guid, TypeDossierTransfert>> resultEtatDossier = ServiceProviderHelper<IDossierService>.Instance.LireEtatListeDossiers(listeIdEntreprise);
				result.Merge(resultEtatDossier);

				// The accounting filter is reached only when the state lookup also returned
				// entries, so an empty state map leaves the list unfiltered.
				if (result.IsSuccess && !resultEtatDossier.Value.IsNullOrEmpty())
				{
					foreach (var etatPourEntrepriseId in resultEtatDossier.Value)
					{
						// A linear search per state; only the first entry with that Id receives
						// the state, and keys with no matching entry are ignored.
						EntiteChoixEntreprise entp = result.Value.FirstOrDefault(e => e.Id.IsEqual(etatPourEntrepriseId.Key));
						if (entp != null)
						{
							if (entp.PartiePrestataire == null)
							{
								entp.PartiePrestataire = new EntiteChoixEntreprisePrest();
							}
							entp.PartiePrestataire.EtatDossier = etatPourEntrepriseId.Value;
						}
					}

					AppliquerFiltreComptaChoixEntreprise(choixEntrepriseFiltre, result.Value);
				}
			}

			return result;
		}

		#endregion
	}
}
