using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Production
{
	/// <summary>
	/// Service de production (demandes de travaux) instancié par les services externes : chaque opération est passée
	/// au service <see cref="IProductionService"/> servi par le fournisseur de services du contexte courant.
	/// </summary>
	public class ProductionService
	{
		/// <summary>
		/// Service de production du contexte courant.
		/// </summary>
		private static IProductionService Service
		{
			get { return ServiceProviderHelper<IProductionService>.Instance; }
		}

		/// <summary>
		/// Charger une page des demandes de travaux d'une entreprise.
		/// </summary>
		/// <param name="entrepriseId">Identifiant du dossier concerné</param>
		/// <param name="filtreDebut">Date de début de demandes travaux (optionnelle)</param>
		/// <param name="filtreListeTypeTravaux">Liste des types de travaux concernés (optionnelle)</param>
		/// <param name="filtreListeEtatDmde">Liste des états d'avancement des demandes concernées (optionnelle)</param>
		/// <param name="cleCourante">Clé de la demande courante (nulle pour la première page)</param>
		/// <param name="limitePagination">Nombre maximal de demandes de la page</param>
		public PaginatedBusinessResult<CleDemandeTravail, List<DemandeTravail>> ChargerListeDemandeTravauxParPage(Guid entrepriseId, DateTime? filtreDebut, List<TypeTravaux> filtreListeTypeTravaux, List<EtatDemande> filtreListeEtatDmde, CleDemandeTravail cleCourante, int limitePagination)
		{
			return Service.ChargerListeDemandeTravauxParPage(entrepriseId, filtreDebut, filtreListeTypeTravaux, filtreListeEtatDmde, cleCourante, limitePagination);
		}
	}
}
