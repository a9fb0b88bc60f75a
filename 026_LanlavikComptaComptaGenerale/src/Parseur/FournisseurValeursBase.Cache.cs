using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Fournisseur de valeurs : contexte, fournisseurs de paramétrage et de périodes, cache des instances de classes métiers
	/// et de leurs relations, lecture et enregistrement auprès de la source de données (membres abstraits).
	/// </summary>
	public abstract partial class FournisseurValeursBase
	{
		#region Classes imbriquées

		/// <summary>
		/// Mémorise les éléments du contexte qu'une complétion d'instances peut adapter à la période d'une instance
		/// (dates de période, date calendaire, millésime, rangs des exercices et des périodes de travail) ;
		/// les remet à la libération si <see cref="DoitRemettreContexte"/> est vrai.
		/// </summary>
		public sealed class ContexteMemorisePourCompletionInstances : IDisposable
		{
			private readonly FournisseurValeursBase _fournisseur;
			private readonly ContextePourFormuleOuValeur _contexte;
			private readonly DateTime _dateDebutPeriode;
			private readonly DateTime _dateFinPeriode;
			private readonly DateTime _dateCalendaire;
			private readonly int _millesime;
			private readonly Dictionary<int, ExerciceContexte> _dicoRangExercice;
			private readonly Dictionary<int, PeriodeContexte> _dicoRangPeriodeTravail;

			internal ContexteMemorisePourCompletionInstances(FournisseurValeursBase fournisseur)
			{
				_fournisseur = fournisseur;
				_contexte = fournisseur.Contexte;
				if (_contexte != null)
				{
					_dateDebutPeriode = _contexte.DateDebutPeriode;
					_dateFinPeriode = _contexte.DateFinPeriode;
					_dateCalendaire = _contexte.DateCalendaire;
					_millesime = _contexte.Millesime;
					_dicoRangExercice = _contexte.DicoRangExercice;
					_dicoRangPeriodeTravail = _contexte.DicoRangPeriodeTravail;
				}
			}

			/// <summary>
			/// Indique si le contexte mémorisé doit être remis à la libération.
			/// </summary>
			public bool DoitRemettreContexte { get; set; }

			/// <summary>
			/// Remet le contexte mémorisé si demandé, et le transmet au fournisseur de périodes.
			/// </summary>
			public void Dispose()
			{
				if (DoitRemettreContexte && _contexte != null)
				{
					_contexte.DateDebutPeriode = _dateDebutPeriode;
					_contexte.DateFinPeriode = _dateFinPeriode;
					_contexte.DateCalendaire = _dateCalendaire;
					_contexte.Millesime = _millesime;
					_contexte.DicoRangExercice = _dicoRangExercice;
					_contexte.DicoRangPeriodeTravail = _dicoRangPeriodeTravail;
					_fournisseur.FournisseurPeriode?.ModifierContext(_contexte);
				}

				DoitRemettreContexte = false;
			}
		}

		/// <summary>
		/// Portée pendant laquelle l'instanciation implicite des classes singletons est désactivée.
		/// </summary>
		private sealed class PorteeDesactivationInstanciationImplicite : IDisposable
		{
			private FournisseurValeursBase _fournisseur;

			public PorteeDesactivationInstanciationImplicite(FournisseurValeursBase fournisseur)
			{
				_fournisseur = fournisseur;
				_fournisseur._niveauDesactivationInstanciationImplicite++;
			}

			public void Dispose()
			{
				// Une seule décrémentation, même si la portée est libérée deux fois.
				if (_fournisseur != null)
				{
					_fournisseur._niveauDesactivationInstanciationImplicite--;
					_fournisseur = null;
				}
			}
		}

		#endregion Classes imbriquées

		#region Membres privés

		/// <summary>
		/// Instances chargées ou ajoutées, par identifiant d'instance de période.
		/// </summary>
		private readonly Dictionary<Guid, InstanceClasseMetier> _listeInstancesEnCache = new Dictionary<Guid, InstanceClasseMetier>();

		/// <summary>
		/// Par relation : pour chaque instance mère (identifiant d'instance de période), ses instances filles.
		/// </summary>
		private readonly Dictionary<Guid, Dictionary<Guid, List<Guid>>> _listeEnfantsParRelationEnCache = new Dictionary<Guid, Dictionary<Guid, List<Guid>>>();

		/// <summary>
		/// Par relation : pour chaque instance fille (identifiant d'instance de période), ses instances mères.
		/// </summary>
		private readonly Dictionary<Guid, Dictionary<Guid, List<Guid>>> _listeParentsParRelationEnCache = new Dictionary<Guid, Dictionary<Guid, List<Guid>>>();

		/// <summary>
		/// Relations déjà lues depuis la source de données : (relation, instance, vers les filles).
		/// </summary>
		private readonly HashSet<Tuple<Guid, Guid, bool>> _listeRelationsChargees = new HashSet<Tuple<Guid, Guid, bool>>();

		/// <summary>
		/// Lignes des nuples déjà lues, par nuple et date.
		/// </summary>
		private readonly Dictionary<Tuple<Guid, DateTime>, List<InstanceNuple>> _listeInstancesNupleEnCache = new Dictionary<Tuple<Guid, DateTime>, List<InstanceNuple>>();

		/// <summary>
		/// Éléments des classes mappées déjà lus, par type de mappage et nom d'élément.
		/// </summary>
		private readonly Dictionary<Tuple<EnumTypeClasseMappage, string>, List<object>> _listeClassesMappeesEnCache = new Dictionary<Tuple<EnumTypeClasseMappage, string>, List<object>>();

		/// <summary>
		/// État figé des processus déjà lus.
		/// </summary>
		private readonly Dictionary<Guid, bool> _listeProcessusFigesEnCache = new Dictionary<Guid, bool>();

		private readonly FournisseurParametrageBase _fournisseurParametrage;

		private ContextePourFormuleOuValeur _contexte;

		private int _niveauDesactivationInstanciationImplicite;

		#endregion Membres privés

		#region Constructeur

		/// <summary>
		/// Crée un fournisseur de valeurs pour un contexte et un fournisseur de paramétrage.
		/// </summary>
		/// <param name="contexte">Le contexte des formules et des valeurs.</param>
		/// <param name="fournisseurParametrage">Le fournisseur des définitions de classes.</param>
		protected FournisseurValeursBase(ContextePourFormuleOuValeur contexte, FournisseurParametrageBase fournisseurParametrage)
		{
			_contexte = contexte;
			_fournisseurParametrage = fournisseurParametrage;
		}

		#endregion Constructeur

		#region Propriétés

		/// <summary>
		/// Le contexte des formules et des valeurs.
		/// </summary>
		public ContextePourFormuleOuValeur Contexte
		{
			get { return _contexte; }
		}

		/// <summary>
		/// Le fournisseur des définitions de classes, relations et données.
		/// </summary>
		public FournisseurParametrageBase FournisseurParametrage
		{
			get { return _fournisseurParametrage; }
		}

		/// <summary>
		/// Le fournisseur des périodes du contexte.
		/// </summary>
		public abstract FournisseurPeriodeBase FournisseurPeriode { get; }

		/// <summary>
		/// Le fournisseur des balances des fonctions comptables (null si le fournisseur de valeurs n'en a pas).
		/// </summary>
		public virtual FournisseurExtractionComptableBase FournisseurFonctionComptable
		{
			get { return null; }
		}

		/// <summary>
		/// Indique si l'instanciation implicite des classes singletons est permise (aucune portée de désactivation ouverte).
		/// </summary>
		protected bool EstInstanciationImpliciteActive
		{
			get { return _niveauDesactivationInstanciationImplicite == 0; }
		}

		#endregion Propriétés

		#region Accès à la source de données

		/// <summary>
		/// Lit les instances (avec leurs données valorisées) depuis leurs identifiants d'instance de période.
		/// </summary>
		protected abstract BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierInternal(IEnumerable<Guid> listeInstanceClasseMetierPeriodeInstanceId);

		/// <summary>
		/// Lit une instance (avec ses données valorisées) depuis son identifiant d'instance.
		/// </summary>
		protected abstract BusinessResult<InstanceClasseMetier> ObtenirInstanceClasseMetierPourInstanceClasseMetierIdInternal(Guid instanceClasseMetierId);

		/// <summary>
		/// Lit les identifiants d'instance de période liés à une instance par une relation : ses filles, ou ses mères.
		/// </summary>
		protected abstract BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourRelationInternal(Guid instanceClasseMetierPeriodeInstanceId, Guid relationClasseMetierId, bool versEnfants);

		/// <summary>
		/// Lit les lignes d'un nuple valables à une date.
		/// </summary>
		protected abstract BusinessResult<List<InstanceNuple>> ObtenirListeInstanceNupleInternal(Guid nupleId, DateTime dateAPrendreEnCompte);

		/// <summary>
		/// Lit les identifiants des instances d'une classe sur des dates.
		/// </summary>
		protected abstract BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierIdPourDatesInternal(Guid classeMetierId, EnumTypeDateApplication periodicite, DateTime dateDebutPeriode, DateTime dateFinPeriode, bool periodeEnglobante);

		/// <summary>
		/// Lit les identifiants d'instance de période des instances de classes mappées depuis leurs identifiants externes.
		/// </summary>
		protected abstract BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneIdInternal(IEnumerable<Guid> listeInstanceExterneId);

		/// <summary>
		/// Enregistre à plat des instances et des relations.
		/// </summary>
		protected abstract BusinessResult EnregistrerListeInstanceClasseMetierAPlatInternal(IEnumerable<InstanceClasseMetier> listeInstancesAjoutees, IEnumerable<InstanceClasseMetier> listeInstancesModifiees,
			IEnumerable<Guid> listeInstancesSupprimeesId, IEnumerable<InstanceRelationClasseMetier> listeRelationAjoute, IEnumerable<InstanceRelationClasseMetier> listeRelationIdSupprime);

		/// <summary>
		/// Enregistre ce que le chargement a complété : données, relations de nuples, instances et relations ajoutées.
		/// </summary>
		protected abstract BusinessResult EnregistrementSuiteChargementInternal(Dictionary<Guid, List<DonneeValorisee>> listeDonneeAAjouter, List<InstanceRelationNuple> listeRelationNupleAAjouter,
			IEnumerable<InstanceClasseMetier> listeInstanceAjoutees, IEnumerable<InstanceRelationClasseMetier> listeInstanceRelationAjoutee);

		/// <summary>
		/// Lit les valeurs et lignes de nuples des dossiers étalons pour des classes.
		/// </summary>
		protected abstract BusinessResult<Dictionary<Guid, List<KeyValuePair<Guid, List<DonneeValoriseeEtalon>>>>> ObtenirListeValeurEtInstanceNupleEtalonInternal(IEnumerable<Guid> listeClasseMetierEtalonId);

		/// <summary>
		/// Change la période de rattachement d'instances.
		/// </summary>
		protected abstract BusinessResult ModifierPeriodeInstanceIdListeInstanceInternal(IEnumerable<Guid> listeInstanceClasseMetierPeriodeInstanceId, Guid? periodeInstanceId);

		/// <summary>
		/// Indique si un processus est figé.
		/// </summary>
		protected abstract BusinessResult<bool> EstProcessusFigeInternal(Guid processusId);

		/// <summary>
		/// Lit les éléments d'une classe mappée.
		/// </summary>
		protected abstract IEnumerable<object> ObtenirClasseMappeeInternal(EnumTypeClasseMappage typeClasseMappage, string nomElementCorrespondant);

		#endregion Accès à la source de données

		#region Contexte et caches

		/// <summary>
		/// Remplace le contexte du fournisseur (et du fournisseur de périodes) ; les instances en cache sont gardées.
		/// </summary>
		/// <param name="contexte">Le nouveau contexte.</param>
		/// <returns>Le résultat fonctionnel.</returns>
		public BusinessResult ModifierContexte(ContextePourFormuleOuValeur contexte)
		{
			var result = new BusinessResult();
			if (contexte != null)
			{
				_contexte = contexte;
				FournisseurPeriode?.ModifierContext(contexte);
			}

			return result;
		}

		/// <summary>
		/// Vide les instances, relations et lignes de nuples en cache, et les caches du fournisseur de périodes.
		/// </summary>
		public void InvaliderCache()
		{
			InvaliderCache(false);
		}

		/// <summary>
		/// Vide les instances, relations et lignes de nuples en cache, et les caches du fournisseur de périodes ;
		/// les éléments des classes mappées aussi si demandé.
		/// </summary>
		/// <param name="invaliderClassesMappees">Vide aussi les éléments des classes mappées.</param>
		public virtual void InvaliderCache(bool invaliderClassesMappees)
		{
			_listeInstancesEnCache.Clear();
			_listeEnfantsParRelationEnCache.Clear();
			_listeParentsParRelationEnCache.Clear();
			_listeRelationsChargees.Clear();
			_listeInstancesNupleEnCache.Clear();
			_listeProcessusFigesEnCache.Clear();
			FournisseurPeriode?.InvaliderCache();
			if (invaliderClassesMappees)
			{
				_listeClassesMappeesEnCache.Clear();
			}
		}

		/// <summary>
		/// Désactive l'instanciation implicite des classes singletons jusqu'à la libération de la portée rendue.
		/// </summary>
		/// <returns>La portée à libérer.</returns>
		public IDisposable DesactiverInstanciationImplicite()
		{
			return new PorteeDesactivationInstanciationImplicite(this);
		}

		/// <summary>
		/// Mémorise le contexte avant la complétion d'instances qui peut l'adapter à leur période.
		/// </summary>
		/// <returns>La mémoire du contexte, à libérer.</returns>
		public ContexteMemorisePourCompletionInstances MemoriserContextePourCompletionInstances()
		{
			return new ContexteMemorisePourCompletionInstances(this);
		}

		#endregion Contexte et caches

		#region Instances en cache

		/// <summary>
		/// Ajoute (ou remplace) une instance en cache, avec ses instances filles et les relations vers elles.
		/// </summary>
		/// <param name="instance">L'instance.</param>
		/// <returns>Le résultat fonctionnel.</returns>
		public BusinessResult AjouterInstance(InstanceClasseMetier instance)
		{
			var result = new BusinessResult();
			if (instance != null)
			{
				AjouterInstanceEtFillesEnCache(instance, new HashSet<Guid>());
			}

			return result;
		}

		/// <summary>
		/// Ajoute (ou remplace) des instances en cache, avec leurs instances filles.
		/// </summary>
		/// <param name="listeInstance">Les instances.</param>
		/// <returns>Le résultat fonctionnel.</returns>
		public BusinessResult AjouterListeInstance(IEnumerable<InstanceClasseMetier> listeInstance)
		{
			var result = new BusinessResult();
			if (listeInstance != null)
			{
				var dejaAjoutees = new HashSet<Guid>();
				foreach (InstanceClasseMetier instance in listeInstance.Where(i => i != null))
				{
					AjouterInstanceEtFillesEnCache(instance, dejaAjoutees);
				}
			}

			return result;
		}

		/// <summary>
		/// Ajoute une instance en cache ; si elle y est déjà, complète l'instance en cache avec les données valorisées,
		/// relations de nuples et instances filles qu'elle n'a pas.
		/// </summary>
		/// <param name="instance">L'instance.</param>
		/// <returns>Le résultat fonctionnel.</returns>
		public BusinessResult AjouterOuCompleterInstance(InstanceClasseMetier instance)
		{
			var result = new BusinessResult();
			if (instance == null)
			{
				return result;
			}

			InstanceClasseMetier instanceEnCache;
			if (!_listeInstancesEnCache.TryGetValue(instance.InstanceClasseMetierPeriodeInstanceId, out instanceEnCache) || ReferenceEquals(instanceEnCache, instance))
			{
				return AjouterInstance(instance);
			}

			if (instance.DonneesValorisees != null)
			{
				if (instanceEnCache.DonneesValorisees == null)
				{
					instanceEnCache.DonneesValorisees = new List<DonneeValorisee>();
				}

				instanceEnCache.DonneesValorisees.AddRange(instance.DonneesValorisees.Where(dv => dv != null
					&& !instanceEnCache.DonneesValorisees.Any(dvCache => dvCache.DonneeDefinitionId == dv.DonneeDefinitionId)).ToList());
			}

			if (instance.InstanceRelationNuples != null)
			{
				if (instanceEnCache.InstanceRelationNuples == null)
				{
					instanceEnCache.InstanceRelationNuples = new Dictionary<Guid, InstanceRelationNuple>();
				}

				foreach (KeyValuePair<Guid, InstanceRelationNuple> relationNuple in instance.InstanceRelationNuples)
				{
					if (!instanceEnCache.InstanceRelationNuples.ContainsKey(relationNuple.Key))
					{
						instanceEnCache.InstanceRelationNuples.Add(relationNuple.Key, relationNuple.Value);
					}
				}
			}

			if (instance.InstancesFilles != null)
			{
				if (instanceEnCache.InstancesFilles == null)
				{
					instanceEnCache.InstancesFilles = new Dictionary<Guid, List<InstanceClasseMetier>>();
				}

				foreach (KeyValuePair<Guid, List<InstanceClasseMetier>> filles in instance.InstancesFilles)
				{
					List<InstanceClasseMetier> fillesEnCache;
					if (!instanceEnCache.InstancesFilles.TryGetValue(filles.Key, out fillesEnCache) || fillesEnCache == null)
					{
						fillesEnCache = new List<InstanceClasseMetier>();
						instanceEnCache.InstancesFilles[filles.Key] = fillesEnCache;
					}

					foreach (InstanceClasseMetier fille in (filles.Value ?? new List<InstanceClasseMetier>()).Where(f => f != null))
					{
						if (!fillesEnCache.Any(f => f.InstanceClasseMetierPeriodeInstanceId == fille.InstanceClasseMetierPeriodeInstanceId))
						{
							fillesEnCache.Add(fille);
						}

						result.Merge(AjouterOuCompleterInstance(fille));
						AjouterRelationInstances(filles.Key, instanceEnCache.InstanceClasseMetierPeriodeInstanceId, fille.InstanceClasseMetierPeriodeInstanceId);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Enregistre en cache la relation entre une instance mère et une instance fille.
		/// </summary>
		/// <param name="relationClasseMetierId">L'identifiant de la relation.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceParentId">L'identifiant d'instance de période de la mère.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceEnfantId">L'identifiant d'instance de période de la fille.</param>
		public void AjouterRelationInstances(Guid relationClasseMetierId, Guid instanceClasseMetierPeriodeInstanceParentId, Guid instanceClasseMetierPeriodeInstanceEnfantId)
		{
			AjouterLien(_listeEnfantsParRelationEnCache, relationClasseMetierId, instanceClasseMetierPeriodeInstanceParentId, instanceClasseMetierPeriodeInstanceEnfantId);
			AjouterLien(_listeParentsParRelationEnCache, relationClasseMetierId, instanceClasseMetierPeriodeInstanceEnfantId, instanceClasseMetierPeriodeInstanceParentId);
		}

		/// <summary>
		/// Retire une instance du cache, avec ses relations.
		/// </summary>
		/// <param name="instanceClasseMetierPeriodeInstanceId">L'identifiant d'instance de période.</param>
		/// <returns>Le résultat fonctionnel.</returns>
		public BusinessResult SupprimerInstance(Guid instanceClasseMetierPeriodeInstanceId)
		{
			return SupprimerListeInstance(new HashSet<Guid> { instanceClasseMetierPeriodeInstanceId });
		}

		/// <summary>
		/// Retire des instances du cache, avec leurs relations et leur place parmi les filles des instances mères.
		/// </summary>
		/// <param name="listeInstanceClasseMetierPeriodeInstanceId">Les identifiants d'instance de période.</param>
		/// <returns>Le résultat fonctionnel.</returns>
		public BusinessResult SupprimerListeInstance(ICollection<Guid> listeInstanceClasseMetierPeriodeInstanceId)
		{
			var result = new BusinessResult();
			if (listeInstanceClasseMetierPeriodeInstanceId == null || listeInstanceClasseMetierPeriodeInstanceId.Count == 0)
			{
				return result;
			}

			var aSupprimer = new HashSet<Guid>(listeInstanceClasseMetierPeriodeInstanceId);
			foreach (Guid id in aSupprimer)
			{
				_listeInstancesEnCache.Remove(id);
			}

			foreach (InstanceClasseMetier instance in _listeInstancesEnCache.Values.Where(i => i.InstancesFilles != null))
			{
				foreach (List<InstanceClasseMetier> filles in instance.InstancesFilles.Values.Where(f => f != null))
				{
					filles.RemoveAll(f => f != null && aSupprimer.Contains(f.InstanceClasseMetierPeriodeInstanceId));
				}
			}

			RetirerLiens(_listeEnfantsParRelationEnCache, aSupprimer);
			RetirerLiens(_listeParentsParRelationEnCache, aSupprimer);
			_listeRelationsChargees.RemoveWhere(r => aSupprimer.Contains(r.Item2));
			return result;
		}

		/// <summary>
		/// Retire du cache les instances des classes mappées dont l'identifiant externe est donné, avec leurs relations.
		/// </summary>
		/// <param name="listeInstanceExterneId">Les identifiants externes.</param>
		/// <returns>Les identifiants d'instance de période retirés et les relations retirées.</returns>
		public BusinessResult<Tuple<List<Guid>, List<InstanceRelationClasseMetier>>> SupprimerListeInstanceExterneId(IEnumerable<Guid> listeInstanceExterneId)
		{
			var result = new BusinessResult<Tuple<List<Guid>, List<InstanceRelationClasseMetier>>>();
			var externes = new HashSet<Guid>(listeInstanceExterneId ?? Enumerable.Empty<Guid>());
			List<InstanceClasseMetier> instances = _listeInstancesEnCache.Values
				.Where(i => i.InstanceExterneId.HasValue && externes.Contains(i.InstanceExterneId.Value)).ToList();
			var ids = new HashSet<Guid>(instances.Select(i => i.InstanceClasseMetierPeriodeInstanceId));

			// Les relations sont rendues avec les identifiants d'instance des deux bouts, lus avant le retrait.
			var relations = new List<InstanceRelationClasseMetier>();
			foreach (KeyValuePair<Guid, Dictionary<Guid, List<Guid>>> parRelation in _listeEnfantsParRelationEnCache)
			{
				foreach (KeyValuePair<Guid, List<Guid>> lien in parRelation.Value)
				{
					foreach (Guid enfantId in lien.Value.Where(enfantId => ids.Contains(lien.Key) || ids.Contains(enfantId)))
					{
						InstanceClasseMetier parent;
						InstanceClasseMetier enfant;
						if (_listeInstancesEnCache.TryGetValue(lien.Key, out parent) && _listeInstancesEnCache.TryGetValue(enfantId, out enfant))
						{
							relations.Add(new InstanceRelationClasseMetier
							{
								RelationClasseMetierId = parRelation.Key,
								InstanceClasseMetierParentId = parent.Id,
								InstanceClasseMetierEnfantId = enfant.Id
							});
						}
					}
				}
			}

			result.Merge(SupprimerListeInstance(ids));
			if (result.IsSuccess)
			{
				result.Value = Tuple.Create(ids.ToList(), relations);
			}

			return result;
		}

		/// <summary>
		/// Obtient une instance depuis le cache, ou la lit depuis la source de données.
		/// </summary>
		/// <param name="instanceClasseMetierPeriodeInstanceId">L'identifiant d'instance de période.</param>
		/// <returns>L'instance ; une erreur si elle n'existe pas.</returns>
		public BusinessResult<InstanceClasseMetier> ObtenirInstanceClasseMetier(Guid instanceClasseMetierPeriodeInstanceId)
		{
			var result = new BusinessResult<InstanceClasseMetier>();
			BusinessResult<List<InstanceClasseMetier>> liste = ObtenirListeInstanceClasseMetier(new List<Guid> { instanceClasseMetierPeriodeInstanceId });
			result.Merge(liste);
			if (result.IsSuccess)
			{
				result.Value = liste.Value.FirstOrDefault();
				if (result.Value == null)
				{
					result.AddError(BusinessErrorKindsApplicationParametree.InstanceNonTrouvee, BusinessErrorResApplicationParametree.Instances.InstanceNonTrouvee, instanceClasseMetierPeriodeInstanceId);
				}
			}

			return result;
		}

		/// <summary>
		/// Obtient des instances depuis le cache ; celles qui n'y sont pas sont lues depuis la source de données et mises en cache.
		/// Les identifiants sans instance sont ignorés ; l'ordre des identifiants est gardé.
		/// </summary>
		/// <param name="listeInstanceClasseMetierPeriodeInstanceId">Les identifiants d'instance de période.</param>
		/// <returns>Les instances trouvées.</returns>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetier(IEnumerable<Guid> listeInstanceClasseMetierPeriodeInstanceId)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };
			List<Guid> ids = (listeInstanceClasseMetierPeriodeInstanceId ?? Enumerable.Empty<Guid>()).Distinct().ToList();
			List<Guid> idsACharger = ids.Where(id => !_listeInstancesEnCache.ContainsKey(id)).ToList();
			if (idsACharger.Count > 0)
			{
				BusinessResult<List<InstanceClasseMetier>> chargees = ObtenirListeInstanceClasseMetierInternal(idsACharger);
				result.Merge(chargees);
				if (!result.IsSuccess)
				{
					return result;
				}

				result.Merge(AjouterListeInstance(chargees.Value));
			}

			foreach (Guid id in ids)
			{
				InstanceClasseMetier instance;
				if (_listeInstancesEnCache.TryGetValue(id, out instance))
				{
					result.Value.Add(instance);
				}
			}

			return result;
		}

		/// <summary>
		/// Obtient une instance depuis son identifiant d'instance : dans le cache, puis dans la source de données si demandé.
		/// </summary>
		/// <param name="instanceClasseMetierId">L'identifiant d'instance.</param>
		/// <param name="rechercherHorsCache">Lit l'instance depuis la source de données si elle n'est pas en cache.</param>
		/// <returns>L'instance ; une erreur si elle n'est pas trouvée.</returns>
		public BusinessResult<InstanceClasseMetier> ObtenirInstanceClasseMetierPourInstanceClasseMetierId(Guid instanceClasseMetierId, bool rechercherHorsCache)
		{
			var result = new BusinessResult<InstanceClasseMetier>
			{
				Value = _listeInstancesEnCache.Values.FirstOrDefault(i => i.Id == instanceClasseMetierId)
			};
			if (result.Value == null && rechercherHorsCache)
			{
				BusinessResult<InstanceClasseMetier> lue = ObtenirInstanceClasseMetierPourInstanceClasseMetierIdInternal(instanceClasseMetierId);
				result.Merge(lue);
				if (!result.IsSuccess)
				{
					return result;
				}

				if (lue.Value != null)
				{
					result.Merge(AjouterInstance(lue.Value));
					result.Value = lue.Value;
				}
			}

			if (result.IsSuccess && result.Value == null)
			{
				result.AddError(BusinessErrorKindsApplicationParametree.InstanceNonTrouvee, BusinessErrorResApplicationParametree.Instances.InstanceNonTrouvee, instanceClasseMetierId);
			}

			return result;
		}

		/// <summary>
		/// Obtient les identifiants d'instance de période des instances de classes mappées depuis leurs identifiants externes :
		/// celles du cache, puis les autres depuis la source de données.
		/// </summary>
		/// <param name="listeInstanceExterneId">Les identifiants externes.</param>
		/// <returns>Les identifiants d'instance de période.</returns>
		public BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneId(IEnumerable<Guid> listeInstanceExterneId)
		{
			var result = new BusinessResult<List<Guid>> { Value = new List<Guid>() };
			List<Guid> externes = (listeInstanceExterneId ?? Enumerable.Empty<Guid>()).Distinct().ToList();
			var externesEnCache = new HashSet<Guid>();
			foreach (InstanceClasseMetier instance in _listeInstancesEnCache.Values.Where(i => i.InstanceExterneId.HasValue && externes.Contains(i.InstanceExterneId.Value)))
			{
				result.Value.Add(instance.InstanceClasseMetierPeriodeInstanceId);
				externesEnCache.Add(instance.InstanceExterneId.Value);
			}

			List<Guid> externesACharger = externes.Where(e => !externesEnCache.Contains(e)).ToList();
			if (externesACharger.Count > 0)
			{
				BusinessResult<List<Guid>> lus = ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneIdInternal(externesACharger);
				result.Merge(lus);
				if (result.IsSuccess && lus.Value != null)
				{
					result.Value.AddRange(lus.Value.Where(id => !result.Value.Contains(id)));
				}
			}

			return result;
		}

		/// <summary>
		/// Obtient les identifiants d'instance de période liés à une instance par une relation (filles ou mères) :
		/// la première fois depuis la source de données, ensuite depuis le cache (qui garde aussi les relations ajoutées).
		/// </summary>
		protected BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourRelation(Guid instanceClasseMetierPeriodeInstanceId, Guid relationClasseMetierId, bool versEnfants)
		{
			var result = new BusinessResult<List<Guid>>();
			var cle = Tuple.Create(relationClasseMetierId, instanceClasseMetierPeriodeInstanceId, versEnfants);
			if (!_listeRelationsChargees.Contains(cle))
			{
				BusinessResult<List<Guid>> lus = ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourRelationInternal(instanceClasseMetierPeriodeInstanceId, relationClasseMetierId, versEnfants);
				result.Merge(lus);
				if (!result.IsSuccess)
				{
					return result;
				}

				foreach (Guid lieId in lus.Value ?? new List<Guid>())
				{
					if (versEnfants)
					{
						AjouterRelationInstances(relationClasseMetierId, instanceClasseMetierPeriodeInstanceId, lieId);
					}
					else
					{
						AjouterRelationInstances(relationClasseMetierId, lieId, instanceClasseMetierPeriodeInstanceId);
					}
				}

				_listeRelationsChargees.Add(cle);
			}

			Dictionary<Guid, Dictionary<Guid, List<Guid>>> liens = versEnfants ? _listeEnfantsParRelationEnCache : _listeParentsParRelationEnCache;
			Dictionary<Guid, List<Guid>> parInstance;
			List<Guid> lies;
			result.Value = liens.TryGetValue(relationClasseMetierId, out parInstance) && parInstance.TryGetValue(instanceClasseMetierPeriodeInstanceId, out lies)
				? new List<Guid>(lies)
				: new List<Guid>();
			return result;
		}

		/// <summary>
		/// Obtient les lignes d'un nuple valables à une date : la première fois depuis la source de données, ensuite depuis le cache.
		/// </summary>
		protected BusinessResult<List<InstanceNuple>> ObtenirListeInstanceNupleDepuisCacheOuSource(Guid nupleId, DateTime dateAPrendreEnCompte)
		{
			var result = new BusinessResult<List<InstanceNuple>>();
			var cle = Tuple.Create(nupleId, dateAPrendreEnCompte.Date);
			List<InstanceNuple> lignes;
			if (!_listeInstancesNupleEnCache.TryGetValue(cle, out lignes))
			{
				BusinessResult<List<InstanceNuple>> lues = ObtenirListeInstanceNupleInternal(nupleId, dateAPrendreEnCompte);
				result.Merge(lues);
				if (!result.IsSuccess)
				{
					return result;
				}

				lignes = lues.Value ?? new List<InstanceNuple>();
				_listeInstancesNupleEnCache[cle] = lignes;
			}

			result.Value = new List<InstanceNuple>(lignes);
			return result;
		}

		#endregion Instances en cache

		#region Enregistrement

		/// <summary>
		/// Enregistre à plat des instances et des relations ; après succès, le cache prend les instances ajoutées ou modifiées
		/// et les relations ajoutées.
		/// </summary>
		/// <returns>Le résultat fonctionnel.</returns>
		public BusinessResult EnregistrerListeInstanceClasseMetierAPlat(IEnumerable<InstanceClasseMetier> listeInstancesAjoutees, IEnumerable<InstanceClasseMetier> listeInstancesModifiees,
			IEnumerable<Guid> listeInstancesSupprimeesId, IEnumerable<InstanceRelationClasseMetier> listeRelationAjoute, IEnumerable<InstanceRelationClasseMetier> listeRelationIdSupprime)
		{
			var result = EnregistrerListeInstanceClasseMetierAPlatInternal(listeInstancesAjoutees, listeInstancesModifiees, listeInstancesSupprimeesId, listeRelationAjoute, listeRelationIdSupprime);
			if (result.IsSuccess)
			{
				result.Merge(AjouterListeInstance((listeInstancesAjoutees ?? Enumerable.Empty<InstanceClasseMetier>()).Concat(listeInstancesModifiees ?? Enumerable.Empty<InstanceClasseMetier>())));
				AjouterRelationsEnCache(listeRelationAjoute);
			}

			return result;
		}

		/// <summary>
		/// Enregistre ce que le chargement des instances a complété ; après succès, le cache prend les relations ajoutées.
		/// </summary>
		/// <returns>Le résultat fonctionnel.</returns>
		public BusinessResult EnregistrementSuiteChargement(Dictionary<Guid, List<DonneeValorisee>> listeDonneeAAjouter, List<InstanceRelationNuple> listeRelationNupleAAjouter,
			IEnumerable<InstanceClasseMetier> listeInstanceAjoutees, IEnumerable<InstanceRelationClasseMetier> listeInstanceRelationAjoutee)
		{
			var result = EnregistrementSuiteChargementInternal(listeDonneeAAjouter, listeRelationNupleAAjouter, listeInstanceAjoutees, listeInstanceRelationAjoutee);
			if (result.IsSuccess)
			{
				AjouterRelationsEnCache(listeInstanceRelationAjoutee);
			}

			return result;
		}

		/// <summary>
		/// Obtient les valeurs et lignes de nuples des dossiers étalons pour des classes.
		/// </summary>
		/// <param name="listeClasseMetierEtalonId">Les identifiants des classes.</param>
		/// <returns>Par classe, les valeurs par instance.</returns>
		public BusinessResult<Dictionary<Guid, List<KeyValuePair<Guid, List<DonneeValoriseeEtalon>>>>> ObtenirListeValeurEtInstanceNupleEtalon(IEnumerable<Guid> listeClasseMetierEtalonId)
		{
			return ObtenirListeValeurEtInstanceNupleEtalonInternal(listeClasseMetierEtalonId);
		}

		/// <summary>
		/// Change la période de rattachement d'instances ; après succès, les instances et celles du cache prennent la nouvelle période.
		/// </summary>
		/// <param name="listeInstance">Les instances.</param>
		/// <param name="periodeInstanceId">L'identifiant de la nouvelle période.</param>
		/// <returns>Le résultat fonctionnel.</returns>
		public BusinessResult ModifierPeriodeInstanceIdListeInstance(IEnumerable<InstanceClasseMetier> listeInstance, Guid periodeInstanceId)
		{
			List<InstanceClasseMetier> instances = (listeInstance ?? Enumerable.Empty<InstanceClasseMetier>()).Where(i => i != null).ToList();
			var result = ModifierPeriodeInstanceIdListeInstanceInternal(instances.Select(i => i.InstanceClasseMetierPeriodeInstanceId).ToList(), periodeInstanceId);
			if (result.IsSuccess)
			{
				foreach (InstanceClasseMetier instance in instances)
				{
					instance.PeriodeInstanceId = periodeInstanceId;
					InstanceClasseMetier instanceEnCache;
					if (_listeInstancesEnCache.TryGetValue(instance.InstanceClasseMetierPeriodeInstanceId, out instanceEnCache))
					{
						instanceEnCache.PeriodeInstanceId = periodeInstanceId;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Indique si un processus est figé (lu une fois par processus).
		/// </summary>
		/// <param name="processusId">L'identifiant du processus.</param>
		/// <returns>Vrai si le processus est figé.</returns>
		public BusinessResult<bool> EstProcessusFige(Guid processusId)
		{
			var result = new BusinessResult<bool>();
			bool estFige;
			if (_listeProcessusFigesEnCache.TryGetValue(processusId, out estFige))
			{
				result.Value = estFige;
				return result;
			}

			BusinessResult<bool> lu = EstProcessusFigeInternal(processusId);
			result.Merge(lu);
			if (result.IsSuccess)
			{
				_listeProcessusFigesEnCache[processusId] = lu.Value;
				result.Value = lu.Value;
			}

			return result;
		}

		/// <summary>
		/// Obtient les éléments d'une classe mappée (lus une fois par type et nom d'élément).
		/// </summary>
		/// <param name="typeClasseMappage">Le type de mappage.</param>
		/// <param name="nomElementCorrespondant">Le nom de l'élément correspondant.</param>
		/// <returns>Les éléments, null si la classe mappée n'en donne pas.</returns>
		public IEnumerable<object> ObtenirClasseMappee(EnumTypeClasseMappage typeClasseMappage, string nomElementCorrespondant)
		{
			var cle = Tuple.Create(typeClasseMappage, nomElementCorrespondant);
			List<object> elements;
			if (!_listeClassesMappeesEnCache.TryGetValue(cle, out elements))
			{
				IEnumerable<object> lus = ObtenirClasseMappeeInternal(typeClasseMappage, nomElementCorrespondant);
				elements = lus?.ToList();
				_listeClassesMappeesEnCache[cle] = elements;
			}

			return elements;
		}

		#endregion Enregistrement

		#region Méthodes privées

		private void AjouterInstanceEtFillesEnCache(InstanceClasseMetier instance, HashSet<Guid> dejaAjoutees)
		{
			// Une instance déjà vue dans cet ajout n'est pas reparcourue (grappes avec cycles).
			if (!dejaAjoutees.Add(instance.InstanceClasseMetierPeriodeInstanceId))
			{
				return;
			}

			_listeInstancesEnCache[instance.InstanceClasseMetierPeriodeInstanceId] = instance;
			if (instance.InstancesFilles == null)
			{
				return;
			}

			foreach (KeyValuePair<Guid, List<InstanceClasseMetier>> filles in instance.InstancesFilles)
			{
				foreach (InstanceClasseMetier fille in (filles.Value ?? new List<InstanceClasseMetier>()).Where(f => f != null))
				{
					AjouterRelationInstances(filles.Key, instance.InstanceClasseMetierPeriodeInstanceId, fille.InstanceClasseMetierPeriodeInstanceId);
					AjouterInstanceEtFillesEnCache(fille, dejaAjoutees);
				}
			}
		}

		private void AjouterRelationsEnCache(IEnumerable<InstanceRelationClasseMetier> listeRelation)
		{
			// Les relations portent les identifiants d'instance : seules celles dont les deux bouts sont en cache sont ajoutées.
			foreach (InstanceRelationClasseMetier relation in (listeRelation ?? Enumerable.Empty<InstanceRelationClasseMetier>()).Where(r => r != null))
			{
				InstanceClasseMetier parent = _listeInstancesEnCache.Values.FirstOrDefault(i => i.Id == relation.InstanceClasseMetierParentId);
				InstanceClasseMetier enfant = _listeInstancesEnCache.Values.FirstOrDefault(i => i.Id == relation.InstanceClasseMetierEnfantId);
				if (parent != null && enfant != null)
				{
					AjouterRelationInstances(relation.RelationClasseMetierId, parent.InstanceClasseMetierPeriodeInstanceId, enfant.InstanceClasseMetierPeriodeInstanceId);
				}
			}
		}

		private static void AjouterLien(Dictionary<Guid, Dictionary<Guid, List<Guid>>> liens, Guid relationId, Guid depuisId, Guid versId)
		{
			Dictionary<Guid, List<Guid>> parInstance;
			if (!liens.TryGetValue(relationId, out parInstance))
			{
				parInstance = new Dictionary<Guid, List<Guid>>();
				liens.Add(relationId, parInstance);
			}

			List<Guid> lies;
			if (!parInstance.TryGetValue(depuisId, out lies))
			{
				lies = new List<Guid>();
				parInstance.Add(depuisId, lies);
			}

			if (!lies.Contains(versId))
			{
				lies.Add(versId);
			}
		}

		private static void RetirerLiens(Dictionary<Guid, Dictionary<Guid, List<Guid>>> liens, HashSet<Guid> idsRetires)
		{
			foreach (Dictionary<Guid, List<Guid>> parInstance in liens.Values)
			{
				foreach (Guid id in parInstance.Keys.Where(idsRetires.Contains).ToList())
				{
					parInstance.Remove(id);
				}

				foreach (List<Guid> lies in parInstance.Values)
				{
					lies.RemoveAll(idsRetires.Contains);
				}
			}
		}

		#endregion Méthodes privées
	}
}
