using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Fournisseur de valeurs du poste client (arbres de processus, éditions, interop) : les instances, valeurs, nuples
	/// et périodes sont lus auprès des services de l'application paramétrée, les classes mappées auprès du data provider
	/// des instances de classes mappées.
	/// </summary>
	public class FournisseurValeursArbre : FournisseurValeursBase
	{
		#region Champs

		/// <summary>
		/// Fournisseur d'objets (data providers) du poste client.
		/// </summary>
		private readonly IObjectProvider _provider;

		/// <summary>
		/// Fournisseur des périodes, recréé quand le contexte change.
		/// </summary>
		private FournisseurPeriodeClient _fournisseurPeriode;

		/// <summary>
		/// Fournisseur des balances des fonctions comptables, créé au premier usage.
		/// </summary>
		private FournisseurExtractionComptableClient _fournisseurFonctionComptable;

		/// <summary>
		/// Instances du dossier (et leurs filles) par identifiant d'instance de période, lues une fois par dossier.
		/// </summary>
		private Dictionary<Guid, InstanceClasseMetier> _instancesDuDossier;

		/// <summary>
		/// Dossier des instances lues.
		/// </summary>
		private Guid _dossierIdInstances;

		#endregion Champs

		#region Constructeurs

		/// <summary>
		/// Crée le fournisseur de valeurs pour un contexte, avec le fournisseur de paramétrage du poste client.
		/// </summary>
		/// <param name="contexte">Le contexte des formules et valeurs</param>
		/// <param name="provider">Le fournisseur d'objets</param>
		public FournisseurValeursArbre(ContextePourFormuleOuValeur contexte, IObjectProvider provider)
			: this(contexte, FournisseurParametrageClient.Instance, provider)
		{
		}

		/// <summary>
		/// Crée le fournisseur de valeurs pour un contexte et un fournisseur de paramétrage.
		/// </summary>
		/// <param name="contexte">Le contexte des formules et valeurs</param>
		/// <param name="fournisseurParametrage">Le fournisseur des définitions</param>
		/// <param name="provider">Le fournisseur d'objets</param>
		public FournisseurValeursArbre(ContextePourFormuleOuValeur contexte, FournisseurParametrageBase fournisseurParametrage, IObjectProvider provider)
			: base(contexte, fournisseurParametrage)
		{
			_provider = provider;
		}

		#endregion Constructeurs

		#region Propriétés

		/// <summary>
		/// Le fournisseur des périodes du contexte courant.
		/// </summary>
		public override FournisseurPeriodeBase FournisseurPeriode
		{
			get
			{
				// Le fournisseur des périodes suit les changements de contexte du fournisseur de valeurs (ModifierContexte).
				if (_fournisseurPeriode == null)
				{
					_fournisseurPeriode = new FournisseurPeriodeClient(Contexte);
				}

				return _fournisseurPeriode;
			}
		}

		/// <summary>
		/// Le fournisseur des balances des fonctions comptables, lues auprès du service d'extraction des soldes.
		/// </summary>
		public override FournisseurExtractionComptableBase FournisseurFonctionComptable
		{
			get { return _fournisseurFonctionComptable ?? (_fournisseurFonctionComptable = new FournisseurExtractionComptableClient()); }
		}

		#endregion Propriétés

		#region Caches

		/// <summary>
		/// Vide les caches, y compris les instances du dossier lues auprès du service.
		/// </summary>
		/// <param name="invaliderClassesMappees">Vide aussi les éléments des classes mappées.</param>
		public override void InvaliderCache(bool invaliderClassesMappees)
		{
			base.InvaliderCache(invaliderClassesMappees);
			_instancesDuDossier = null;
			_fournisseurFonctionComptable?.InvaliderCache();
		}

		#endregion Caches

		#region Accès à la source de données

		/// <inheritdoc />
		protected override BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierInternal(IEnumerable<Guid> listeInstanceClasseMetierPeriodeInstanceId)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };
			BusinessResult<Dictionary<Guid, InstanceClasseMetier>> instances = ObtenirInstancesDuDossier();
			result.Merge(instances);
			if (result.IsSuccess)
			{
				foreach (Guid id in listeInstanceClasseMetierPeriodeInstanceId.Distinct())
				{
					InstanceClasseMetier instance;
					if (instances.Value.TryGetValue(id, out instance))
					{
						result.Value.Add(instance);
					}
				}
			}

			return result;
		}

		/// <inheritdoc />
		protected override BusinessResult<InstanceClasseMetier> ObtenirInstanceClasseMetierPourInstanceClasseMetierIdInternal(Guid instanceClasseMetierId)
		{
			return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirInstanceClasseMetierAvecValeurPourInstanceClasseMetierId(instanceClasseMetierId, Contexte);
		}

		/// <inheritdoc />
		protected override BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourRelationInternal(Guid instanceClasseMetierPeriodeInstanceId, Guid relationClasseMetierId, bool versEnfants)
		{
			var result = new BusinessResult<List<Guid>> { Value = new List<Guid>() };
			BusinessResult<Dictionary<Guid, InstanceClasseMetier>> instances = ObtenirInstancesDuDossier();
			result.Merge(instances);
			if (!result.IsSuccess)
			{
				return result;
			}

			if (versEnfants)
			{
				// Les filles sont celles que l'instance porte pour la relation.
				InstanceClasseMetier instance;
				List<InstanceClasseMetier> filles;
				if (instances.Value.TryGetValue(instanceClasseMetierPeriodeInstanceId, out instance)
				    && instance.InstancesFilles != null
				    && instance.InstancesFilles.TryGetValue(relationClasseMetierId, out filles)
				    && filles != null)
				{
					result.Value.AddRange(filles.Where(f => f != null).Select(f => f.InstanceClasseMetierPeriodeInstanceId).Distinct());
				}
			}
			else
			{
				// Les mères sont les instances qui portent l'instance parmi leurs filles de la relation.
				result.Value.AddRange(instances.Value.Values
					.Where(mere => mere.InstancesFilles != null
					               && mere.InstancesFilles.ContainsKey(relationClasseMetierId)
					               && mere.InstancesFilles[relationClasseMetierId] != null
					               && mere.InstancesFilles[relationClasseMetierId].Any(f => f != null && f.InstanceClasseMetierPeriodeInstanceId == instanceClasseMetierPeriodeInstanceId))
					.Select(mere => mere.InstanceClasseMetierPeriodeInstanceId)
					.Distinct());
			}

			return result;
		}

		/// <summary>
		/// Lit les lignes du nuple valables à la date auprès du fournisseur de paramétrage (lignes du périmètre de version
		/// du contexte, applicables à la date).
		/// </summary>
		protected override BusinessResult<List<InstanceNuple>> ObtenirListeInstanceNupleInternal(Guid nupleId, DateTime dateAPrendreEnCompte)
		{
			return FournisseurParametrage.ObtenirListeInstanceNuple(nupleId, dateAPrendreEnCompte, false, Contexte);
		}

		/// <inheritdoc />
		protected override BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierIdPourDatesInternal(Guid classeMetierId, EnumTypeDateApplication periodicite, DateTime dateDebutPeriode, DateTime dateFinPeriode, bool periodeEnglobante)
		{
			return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirListeInstanceClasseMetierIdPourDates(classeMetierId, periodicite, dateDebutPeriode, dateFinPeriode, periodeEnglobante, Contexte.DomaineId, Contexte.DossierId);
		}

		/// <inheritdoc />
		protected override BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneIdInternal(IEnumerable<Guid> listeInstanceExterneId)
		{
			return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneId(listeInstanceExterneId, Contexte.DomaineId, Contexte.DossierId);
		}

		/// <inheritdoc />
		protected override BusinessResult EnregistrerListeInstanceClasseMetierAPlatInternal(IEnumerable<InstanceClasseMetier> listeInstancesAjoutees, IEnumerable<InstanceClasseMetier> listeInstancesModifiees,
			IEnumerable<Guid> listeInstancesSupprimeesId, IEnumerable<InstanceRelationClasseMetier> listeRelationAjoute, IEnumerable<InstanceRelationClasseMetier> listeRelationIdSupprime)
		{
			BusinessResult result = ServiceProviderHelper<IInstanceClasseMetierService>.Instance.EnregistrerListeInstanceClasseMetierAPlat(listeInstancesAjoutees, listeInstancesModifiees, listeInstancesSupprimeesId, listeRelationAjoute, listeRelationIdSupprime, Contexte);
			// Les instances du dossier sont relues après un enregistrement.
			_instancesDuDossier = null;
			return result;
		}

		/// <inheritdoc />
		protected override BusinessResult EnregistrementSuiteChargementInternal(Dictionary<Guid, List<DonneeValorisee>> listeDonneeAAjouter, List<InstanceRelationNuple> listeRelationNupleAAjouter,
			IEnumerable<InstanceClasseMetier> listeInstanceAjoutees, IEnumerable<InstanceRelationClasseMetier> listeInstanceRelationAjoutee)
		{
			BusinessResult result = ServiceProviderHelper<IInstanceClasseMetierService>.Instance.EnregistrementSuiteChargement(listeDonneeAAjouter, listeRelationNupleAAjouter, listeInstanceAjoutees, listeInstanceRelationAjoutee, Contexte);
			_instancesDuDossier = null;
			return result;
		}

		/// <inheritdoc />
		protected override BusinessResult<Dictionary<Guid, List<KeyValuePair<Guid, List<DonneeValoriseeEtalon>>>>> ObtenirListeValeurEtInstanceNupleEtalonInternal(IEnumerable<Guid> listeClasseMetierEtalonId)
		{
			return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirListeValeurEtInstanceNupleEtalon(listeClasseMetierEtalonId, Contexte.ListeDossierEtalonId ?? new List<Guid>(), Contexte.DomaineId);
		}

		/// <inheritdoc />
		protected override BusinessResult ModifierPeriodeInstanceIdListeInstanceInternal(IEnumerable<Guid> listeInstanceClasseMetierPeriodeInstanceId, Guid? periodeInstanceId)
		{
			BusinessResult result = ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ModifierPeriodeInstanceIdListeInstanceClasseMetier(listeInstanceClasseMetierPeriodeInstanceId, periodeInstanceId, Contexte.DomaineId, Contexte.DossierId);
			_instancesDuDossier = null;
			return result;
		}

		/// <inheritdoc />
		protected override BusinessResult<bool> EstProcessusFigeInternal(Guid processusId)
		{
			return ServiceProviderHelper<IFigerProcessusService>.Instance.EstProcessusFige(processusId, Contexte);
		}

		/// <inheritdoc />
		protected override IEnumerable<object> ObtenirClasseMappeeInternal(EnumTypeClasseMappage typeClasseMappage, string nomElementCorrespondant)
		{
			switch (typeClasseMappage)
			{
				case EnumTypeClasseMappage.DossierPermanent:
					if (string.Equals(nomElementCorrespondant, ClasseMappageHelper.NomDPEntreprise, StringComparison.OrdinalIgnoreCase) && _provider != null)
					{
						var entreprise = _provider.InstanceFor<InstanceClasseMappeeDataProvider>(InstanceClasseMappeeDataProvider.DataProviderDescription).ObtenirDPEntreprise(Contexte);
						if (entreprise.IsSuccess && entreprise.Value != null)
						{
							return new List<object> { entreprise.Value };
						}
					}

					return null;
				case EnumTypeClasseMappage.Contexte:
					// Les contextes mappés sont ceux du contexte d'édition.
					if (Contexte == null || Contexte.ContexteEdition == null)
					{
						return null;
					}

					if (string.Equals(nomElementCorrespondant, ClasseMappageHelper.NomContexteApplication, StringComparison.OrdinalIgnoreCase))
					{
						return Contexte.ContexteEdition.ContexteApplication == null ? null : new List<object> { Contexte.ContexteEdition.ContexteApplication };
					}

					if (string.Equals(nomElementCorrespondant, ClasseMappageHelper.NomContexteComptaMetier, StringComparison.OrdinalIgnoreCase))
					{
						return Contexte.ContexteEdition.ContexteComptaMetier == null ? null : new List<object> { Contexte.ContexteEdition.ContexteComptaMetier };
					}

					if (string.Equals(nomElementCorrespondant, ClasseMappageHelper.NomContexteEdition, StringComparison.OrdinalIgnoreCase))
					{
						return Contexte.ContexteEdition.ContexteEdition == null ? null : new List<object> { Contexte.ContexteEdition.ContexteEdition };
					}

					return null;
				default:
					return null;
			}
		}

		#endregion Accès à la source de données

		#region Méthodes privées

		/// <summary>
		/// Lit une fois par dossier les instances du dossier, mises à plat avec leurs filles, par identifiant d'instance de période.
		/// </summary>
		private BusinessResult<Dictionary<Guid, InstanceClasseMetier>> ObtenirInstancesDuDossier()
		{
			var result = new BusinessResult<Dictionary<Guid, InstanceClasseMetier>>();
			if (_instancesDuDossier != null && _dossierIdInstances == Contexte.DossierId)
			{
				result.Value = _instancesDuDossier;
				return result;
			}

			BusinessResult<List<InstanceClasseMetier>> lues = ServiceProviderHelper<IMaintenanceBramerioService>.Instance.ObtenirListeInstanceClasseMetierDuDossier(null, Contexte.DomaineId, Contexte.DossierId);
			result.Merge(lues);
			if (result.IsSuccess)
			{
				var instances = new Dictionary<Guid, InstanceClasseMetier>();
				if (lues.Value != null)
				{
					foreach (InstanceClasseMetier instance in lues.Value)
					{
						AjouterAPlat(instance, instances);
					}
				}

				_instancesDuDossier = instances;
				_dossierIdInstances = Contexte.DossierId;
				result.Value = instances;
			}

			return result;
		}

		private static void AjouterAPlat(InstanceClasseMetier instance, Dictionary<Guid, InstanceClasseMetier> instances)
		{
			// Une instance déjà vue n'est pas reparcourue (grappes avec cycles).
			if (instance == null || instances.ContainsKey(instance.InstanceClasseMetierPeriodeInstanceId))
			{
				return;
			}

			instances.Add(instance.InstanceClasseMetierPeriodeInstanceId, instance);
			if (instance.InstancesFilles != null)
			{
				foreach (List<InstanceClasseMetier> filles in instance.InstancesFilles.Values.Where(f => f != null))
				{
					foreach (InstanceClasseMetier fille in filles)
					{
						AjouterAPlat(fille, instances);
					}
				}
			}
		}

		#endregion Méthodes privées
	}
}
