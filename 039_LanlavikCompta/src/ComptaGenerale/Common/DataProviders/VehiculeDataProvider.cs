using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common.Liste.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.DataProviders
{
	/// <summary>
	/// Data provider chargé de fournir la liste des véhicules dont la fiche véhicule a été renseignée.
	/// </summary>
	/// <remarks>
	/// On pourrait être amené à utiliser ce provider pour la fonctionnalité "Immobilisations", et donc éventuellement
	/// à le fournir dans la DLL Common. Attention à intégrer alors les IHM dans les assemblies adéquates (fenêtres CPTA
	/// ou fenêtres IMMO).
	/// </remarks>
	public class VehiculeDataProvider : FullCachedBusinessDataProviderBase<VehiculeDataProvider, Guid, VehiculeVisuel>
	{
		/// <summary>
		/// Description du cache partagée entre toutes les instances du provider.
		/// (sans utiliser de singleton).
		/// Cela suppose qu'une recherche avec une instance différente du provider ramène le même résultat.
		/// NOTE : Le cache descriptionMap est SessionScope de manière à pouvoir tester parallèlement deux assemblys
		/// distincts, les TU de Tofixe de l'assembly testée et les TU de Tofixe de l'assembly testant (qui désèrialisent
		/// les entitys repassées par la couche distante).
		///	</summary>
		public static readonly CacheDescription<Guid, VehiculeVisuel> VehiculeCacheDescription = new CacheDescription<Guid, VehiculeVisuel>(Lanlavik.ComponentModel.ObjectScope.Context);

		/// <summary>
		/// Retourne la description de tri et de filtres partagée commune à tous les providers.
		/// </summary>
		/// <returns>
		/// La description de tri et de filtres.
		/// </returns>
		protected override CacheDescription<Guid, VehiculeVisuel> GetCacheDescription()
		{
			// Returning the shared static description means every provider instance reads from the
			// same session-scoped cache.
			return VehiculeCacheDescription;
		}

		/// <summary>
		/// Charge la liste complète des véhicules en utilisant le webservice.
		/// </summary>
		/// <returns>The entities list.</returns>
		protected sealed override IEnumerable<VehiculeVisuel> LoadEntities(out BusinessResult br)
		{
			// The extent flags ask for the schedule, private vehicle, analytic breakdown and bank
			// account, and the private-vehicle data is needed because the mapping below requires
			// it.
			List<Contrat.Contrat> contrats = Lanlavik.ServiceModel.ServiceProviderHelper<IContratService>.Instance.ChargerListeVehicule(
				Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId,
				EnumCriteresEtendueContrat.Echeancier
					| EnumCriteresEtendueContrat.VehiculeParticulier
					| EnumCriteresEtendueContrat.EntiteAnalytiqueContrat
					| EnumCriteresEtendueContrat.ModalitePaiement, out br);
			// A null list from the service is treated as a failure rather than as an empty vehicle
			// list.
			if(contrats == null)
			{
				throw new InvalidOperationException("contrats == null");
			}

			// The projection is deferred, so any malformed contract throws when the result is
			// enumerated, not when this method returns.
			return contrats
				.Select(c => ValoriserVisuelAPartirMetier(c));
		}

		private static VehiculeVisuel ValoriserVisuelAPartirMetier(Contrat.Contrat contratMetier)
		{
			// Each of these guards throws, so a single incomplete contract makes loading of the
			// whole list fail.
			if(contratMetier == null)
			{
				throw new ArgumentNullException("contratMetier");
			}
			if(contratMetier.Description == null)
			{
				throw new ArgumentException("contratMetier.Description = null", "contratMetier");
			}
			if(contratMetier.VehiculeParticulier == null)
			{
				throw new ArgumentException("contratMetier.VehiculeParticulier = null", "contratMetier");
			}
			if(contratMetier.VehiculeParticulier.InfosTVTS == null)
			{
				throw new ArgumentException("contratMetier.VehiculeParticulier.InfosTVTS = null", "contratMetier");
			}

			// CriteresCalculEcheancier and LeveeOptionResiliation are used without null checks, so
			// they must be present on every contract.
			DateTime? dateCession = ContratRules.CalculerDateCession(contratMetier.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat, contratMetier.CriteresCalculEcheancier.LeveeOptionResiliation.DateResiliation);

			// DateCession may be null when neither the buy-back date nor the termination date
			// leads to a sale date.
			return new VehiculeVisuel()
						{
							Id = contratMetier.Id,
							Libelle = contratMetier.Description.Libelle,
							Immatriculation = contratMetier.VehiculeParticulier.InfosTVTS.ImmatriculationVehicule,
							DateAcquisition = contratMetier.Description.DateRealisation,
							DateCession = dateCession,
							AssujettiTVS = contratMetier.VehiculeParticulier.InfosTVTS.AssujettiTVTS
						};
		}

		/// <summary>
		/// Obtenir la liste des véhicules assujettis TVS et qui contiennent une date de cession <=
		/// dateAcquisition. C'est-à-dire la liste des véhicules en cours au moment de la dateAcquisition
		/// du véhicule en cours qui doit être ajouté.
		/// </summary>
		/// <param name="vehiculeAExclure">Exclure de la liste le véhicule passé en paramètre. Peut être null.</param>
		/// <param name="dateAcquisition">La date au moment de laquelle on souhaite récupérer les
		/// véhicules.</param>
		/// <param name="businessResult">Renvoie le résultat fonctionnel en Out.</param>
		/// <returns>La liste des véhicules.</returns>
		public IEnumerable<VehiculeVisuel> ObtenirVehiculesEnRemplacementDe(Guid? vehiculeAExclure, DateTime? dateAcquisition, out BusinessResult businessResult)
		{
			// Only vehicles with AssujettiTVS equal to true are kept, so both null and false
			// values are excluded.
			return GetEntities(out businessResult).Where(v =>
			{
				if (v.AssujettiTVS.HasValue && v.AssujettiTVS.Value)
				{
					// When vehiculeAExclure is null, no vehicle is excluded from the list.
					if (vehiculeAExclure.HasValue == false || Lanlavik.GuidHelper.IsEqual(v.Id, vehiculeAExclure) == false)
					{
						return EstVehiculeEnRemplacementDe(v, dateAcquisition);
					}
				}

				return false;
			});
		}

		/// <summary>
		/// Détermine si un véhicule du parc automobile a été cédé avant ou au moment de la date d'acquisition d'un autre véhicule.
		/// </summary>
		/// <param name="vehicule">Un véhicule du dossier.</param>
		/// <param name="dateAcquisition">La date de l'acquisition de l'autre véhicule.</param>
		/// <returns>Renvoie true si le véhicule passé en parametre remplace le vehicule dont la date d'acquisition est passé en parametre.</returns>
		public static bool EstVehiculeEnRemplacementDe(VehiculeVisuel vehicule, DateTime? dateAcquisition)
		{
			// The comparison is by day only, so a sale date of 10/03 matches an acquisition on
			// 10/03 at any time of day; a null on either side returns false.
			return vehicule.DateCession.HasValue && dateAcquisition.HasValue && Lanlavik.DateHelper.IsLessThanOrEqualTo(vehicule.DateCession, dateAcquisition, Lanlavik.DateComparisonType.DateOnly);
		}

		/// <summary>
		/// Obtenir la liste des véhicules assujettis TVS et qui contiennent une date d'acquisition >=
		/// dateCession. C'est-à-dire la liste des véhicules qui sont remplacés par le véhicule en cours passé en paramètre.
		/// </summary>
		/// <param name="vehiculeAExclure">Exclure de la liste le véhicule passé en paramètre. Peut être null.</param>
		/// <param name="dateCession">La date au moment de laquelle on souhaite récupérer les
		/// véhicules.</param>
		/// <param name="businessResult">Renvoie le résultat fonctionnel en Out.</param>
		/// <returns>La liste des véhicules.</returns>
		public IEnumerable<VehiculeVisuel> ObtenirVehiculesRemplacePar(Guid? vehiculeAExclure, DateTime? dateCession, out BusinessResult businessResult)
		{
			// This uses the same TVS and exclusion filter as ObtenirVehiculesEnRemplacementDe, but
			// it tests the acquisition date instead.
			return GetEntities(out businessResult).Where(v =>
			{
				if (v.AssujettiTVS.HasValue && v.AssujettiTVS.Value)
				{
					if (vehiculeAExclure.HasValue == false || Lanlavik.GuidHelper.IsEqual(v.Id, vehiculeAExclure) == false)
					{
						return EstVehiculeRemplacePar(v, dateCession);
					}
				}

				return false;
			});
		}

		/// <summary>
		/// Détermine si un véhicule du parc automobile a été acquis après ou au moment d'une date de cession de véhicule.
		/// </summary>
		/// <param name="vehicule">Le véhicule du parc automobile.</param>
		/// <param name="dateCession">La date de la cession du véhicule.</param>
		/// <returns>True si le véhicule est un remplacement</returns>
		public static bool EstVehiculeRemplacePar(VehiculeVisuel vehicule, DateTime? dateCession)
		{
			// The test is inclusive by day: an acquisition on 10/03 matches a sale date of 10/03,
			// and a null on either side returns false.
			return vehicule.DateAcquisition.HasValue && dateCession.HasValue && Lanlavik.DateHelper.IsGreaterThanOrEqualTo(vehicule.DateAcquisition, dateCession, Lanlavik.DateComparisonType.DateOnly);
		}
	}
}
