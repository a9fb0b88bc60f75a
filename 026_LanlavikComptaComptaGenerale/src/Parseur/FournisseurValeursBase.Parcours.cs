using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Fournisseur de valeurs : parcours des chemins compilés (tête, relations, nuples, périodes relatives),
	/// manipulations des listes d'instances (filtres, tris) et instanciation implicite des singletons.
	/// </summary>
	public abstract partial class FournisseurValeursBase
	{
		#region Instances d'une classe

		/// <summary>
		/// Obtient les instances d'une classe pour la période en cours de sa périodicité.
		/// </summary>
		/// <param name="classeMetierId">L'identifiant de la classe.</param>
		/// <returns>Les instances.</returns>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetier(Guid classeMetierId)
		{
			return ObtenirListeInstanceClasseMetierRelatives(classeMetierId, null, 0);
		}

		/// <summary>
		/// Obtient les instances d'une classe pour une période relative : 0 la période en cours (ou celle de l'instance d'origine
		/// si elle est de la classe), -n la n-ième période précédente. Une classe singleton sans instance dans la période en cours
		/// est instanciée implicitement, si c'est permis.
		/// </summary>
		/// <param name="classeMetierId">L'identifiant de la classe.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">L'instance d'origine (facultative).</param>
		/// <param name="periodeRelative">Le décalage de période.</param>
		/// <returns>Les instances.</returns>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierRelatives(Guid classeMetierId, Guid? instanceClasseMetierPeriodeInstanceOrigineId = null, int periodeRelative = 0)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };

			BusinessResult<EnumTypeDateApplication> periodicite = InstanceClasseMetierRules.ObtenirPeriodiciteClasse(classeMetierId, FournisseurParametrage, Contexte);
			result.Merge(periodicite);
			if (!result.IsSuccess)
			{
				return result;
			}

			// La période de référence est celle de l'instance d'origine quand elle est de la classe, sinon la période en cours.
			Guid? periodeInstanceId = null;
			InstanceClasseMetier origine = GuidHelper.IsNullOrEmpty(instanceClasseMetierPeriodeInstanceOrigineId)
				? null
				: ObtenirInstanceClasseMetierDepuisCache(instanceClasseMetierPeriodeInstanceOrigineId.Value);
			if (origine != null && origine.ClasseId == classeMetierId)
			{
				periodeInstanceId = origine.PeriodeInstanceId;
			}
			else
			{
				BusinessResult<PeriodePourUtilisation> periodeEnCours = FournisseurPeriode.ObtenirPeriodeInstanceEnCours(periodicite.Value);
				result.Merge(periodeEnCours);
				if (!result.IsSuccess)
				{
					return result;
				}

				periodeInstanceId = periodeEnCours.Value?.PeriodeInstanceId;
			}

			if (periodeRelative != 0)
			{
				BusinessResult<Guid?> periodePrecedente = ObtenirPeriodeInstanceIdRelative(classeMetierId, periodicite.Value, periodeInstanceId, periodeRelative);
				result.Merge(periodePrecedente);
				if (!result.IsSuccess || periodePrecedente.Value == null)
				{
					return result;
				}

				periodeInstanceId = periodePrecedente.Value;
			}

			BusinessResult<List<Guid>> ids = FournisseurPeriode.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(classeMetierId, periodeInstanceId);
			result.Merge(ids);
			if (!result.IsSuccess)
			{
				return result;
			}

			// Les instances ajoutées en mémoire et pas encore enregistrées sont comptées avec celles de la source de données.
			List<Guid> listeId = ids.Value.Union(_listeInstancesEnCache.Values
				.Where(i => i.ClasseId == classeMetierId && !(i is InstanceNuple) && (periodeInstanceId == null || i.PeriodeInstanceId == periodeInstanceId))
				.Select(i => i.InstanceClasseMetierPeriodeInstanceId)).ToList();
			result.MergeAll(ObtenirListeInstanceClasseMetier(listeId));
			if (!result.IsSuccess || result.Value.Count > 0 || !EstInstanciationImpliciteActive)
			{
				return result;
			}

			BusinessResult<bool> estAutorisee = InstanceClasseMetierRules.EstInstanciationImpliciteAutorisee(classeMetierId, this, periodeRelative);
			result.Merge(estAutorisee);
			if (result.IsSuccess && estAutorisee.Value)
			{
				BusinessResult<InstanceClasseMetier> nouvelle = InstanceClasseMetierRules.InitialiserNouvelleInstance(classeMetierId, this);
				result.Merge(nouvelle);
				if (result.IsSuccess && nouvelle.Value != null)
				{
					result.Value.Add(nouvelle.Value);
				}
			}

			return result;
		}

		/// <summary>
		/// Obtient les instances de la classe d'un chemin sur des dates ; pour un chemin par relation depuis une instance d'origine,
		/// seules celles que le chemin atteint sont gardées.
		/// </summary>
		/// <returns>Les instances.</returns>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierPourDates(NoeudInstanceClasseOuNuple cheminInstance, Guid? instanceClasseMetierPeriodeInstanceOrigineId,
			EnumTypeDateApplication? periodicite, DateTime dateDebutPeriode, DateTime dateFinPeriode, bool periodeEnglobante)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };
			if (cheminInstance == null)
			{
				return result;
			}

			// Sans périodicité demandée, c'est celle de la classe du chemin.
			if (!periodicite.HasValue)
			{
				BusinessResult<EnumTypeDateApplication> periodiciteClasse = InstanceClasseMetierRules.ObtenirPeriodiciteClasse(cheminInstance.Id, FournisseurParametrage, Contexte);
				result.Merge(periodiciteClasse);
				if (!result.IsSuccess)
				{
					return result;
				}

				periodicite = periodiciteClasse.Value;
			}

			BusinessResult<List<Guid>> ids = ObtenirListeInstanceClasseMetierIdPourDatesInternal(cheminInstance.Id, periodicite.Value, dateDebutPeriode, dateFinPeriode, periodeEnglobante);
			result.Merge(ids);
			if (!result.IsSuccess)
			{
				return result;
			}

			result.MergeAll(ObtenirListeInstanceClasseMetier(ids.Value ?? new List<Guid>()));
			if (result.IsSuccess && cheminInstance is NoeudInstanceClasseOuNupleParRelation && !GuidHelper.IsNullOrEmpty(instanceClasseMetierPeriodeInstanceOrigineId))
			{
				BusinessResult<List<InstanceClasseMetier>> atteintes = ObtenirListeInstancesClasseMetierParFormuleCompilee(cheminInstance, instanceClasseMetierPeriodeInstanceOrigineId);
				result.Merge(atteintes);
				if (result.IsSuccess)
				{
					var idsAtteints = new HashSet<Guid>(atteintes.Value.Select(i => i.InstanceClasseMetierPeriodeInstanceId));
					result.Value = result.Value.Where(i => idsAtteints.Contains(i.InstanceClasseMetierPeriodeInstanceId)).ToList();
				}
			}

			if (result.IsSuccess)
			{
				result.Value = InstanceClasseMetierRules.FiltrerListeInstanceClasseMetierPourDates(result.Value, periodicite.Value, dateDebutPeriode, dateFinPeriode, periodeEnglobante);
			}

			return result;
		}

		/// <summary>
		/// Obtient les lignes d'un nuple valables à une date, avec les manipulations du chemin (filtres, tris) ; les lignes atteintes
		/// par une relation sont toutes rendues, la ligne choisie étant ensuite cherchée par son identifiant.
		/// </summary>
		/// <param name="nupleId">L'identifiant du nuple.</param>
		/// <param name="dateAPrendreEnCompte">La date.</param>
		/// <param name="depuisRelation">Les lignes sont atteintes par une relation d'une instance.</param>
		/// <param name="listeManipulations">Les manipulations du chemin.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">L'instance d'origine des formules.</param>
		/// <returns>Les lignes.</returns>
		public BusinessResult<List<InstanceNuple>> ObtenirListeInstanceNuple(Guid nupleId, DateTime dateAPrendreEnCompte, bool depuisRelation, List<Noeud> listeManipulations,
			Guid? instanceClasseMetierPeriodeInstanceOrigineId = null)
		{
			var result = new BusinessResult<List<InstanceNuple>>();
			BusinessResult<List<InstanceNuple>> lignes = ObtenirListeInstanceNupleDepuisCacheOuSource(nupleId, dateAPrendreEnCompte);
			result.Merge(lignes);
			if (!result.IsSuccess)
			{
				return result;
			}

			result.Value = lignes.Value;
			if (!depuisRelation)
			{
				result.MergeAll(AppliquerManipulations(lignes.Value, listeManipulations, instanceClasseMetierPeriodeInstanceOrigineId));
			}

			return result;
		}

		#endregion Instances d'une classe

		#region Chemins compilés

		/// <summary>
		/// Obtient les instances qu'un chemin compilé atteint : instances de la tête du chemin, puis, relation par relation,
		/// les instances liées (avec les manipulations et les périodes relatives de chaque nœud).
		/// </summary>
		/// <param name="formuleCompilee">Le chemin compilé (nœud d'instance, ou de relation).</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">L'instance d'origine.</param>
		/// <returns>Les instances (de classes ou lignes de nuples).</returns>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstancesClasseMetierParFormuleCompilee(Noeud formuleCompilee, Guid? instanceClasseMetierPeriodeInstanceOrigineId)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };
			NoeudInstanceClasseOuNuple chemin = NoeudRules.ObtenirNoeudInstanceClasseOuNupleDepuisExpression(formuleCompilee);
			if (chemin == null)
			{
				return result;
			}

			List<NoeudInstanceClasseOuNuple> pile = NoeudRules.ConstruirePileCompilation(chemin);
			NoeudInstanceClasseOuNuple tete = pile.FirstOrDefault();
			if (tete == null)
			{
				return result;
			}

			if (tete.EstMoiMeme)
			{
				if (!GuidHelper.IsNullOrEmpty(instanceClasseMetierPeriodeInstanceOrigineId))
				{
					BusinessResult<InstanceClasseMetier> origine = ObtenirInstanceClasseMetier(instanceClasseMetierPeriodeInstanceOrigineId.Value);
					result.Merge(origine);
					if (result.IsSuccess && origine.Value != null)
					{
						result.Value.Add(origine.Value);
					}
				}
			}
			else
			{
				result.MergeAll(ObtenirListeInstanceClasseMetierDeTetePourNoeudCompile(tete, instanceClasseMetierPeriodeInstanceOrigineId));
				// Les lignes de nuples ont déjà leurs manipulations ; celles d'une tête de classe s'appliquent ici.
				if (result.IsSuccess && tete is NoeudInstanceClasseMetier && !(tete is INoeudMappage))
				{
					result.MergeAll(AppliquerManipulations(result.Value, NoeudRules.ObtenirListeManipulations(tete), instanceClasseMetierPeriodeInstanceOrigineId));
				}
			}

			foreach (NoeudInstanceClasseOuNuple noeud in pile.Skip(1))
			{
				if (!result.IsSuccess || result.Value.Count == 0)
				{
					break;
				}

				var noeudRelation = noeud as NoeudInstanceClasseOuNupleParRelation;
				if (noeudRelation == null)
				{
					continue;
				}

				var suivantes = new List<InstanceClasseMetier>();
				foreach (InstanceClasseMetier instance in result.Value)
				{
					BusinessResult<List<InstanceClasseMetier>> liees = ObtenirListeInstanceLieeParNoeud(instance, noeudRelation, instanceClasseMetierPeriodeInstanceOrigineId);
					result.Merge(liees);
					if (!result.IsSuccess)
					{
						break;
					}

					suivantes.AddRange(liees.Value.Where(l => !suivantes.Any(s => s.InstanceClasseMetierPeriodeInstanceId == l.InstanceClasseMetierPeriodeInstanceId)));
				}

				if (result.IsSuccess)
				{
					result.Value = suivantes;
				}
			}

			return result;
		}

		/// <summary>
		/// Obtient les instances de classes (pas les lignes de nuples) qu'un chemin compilé atteint.
		/// </summary>
		/// <param name="formuleCompilee">Le chemin compilé.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">L'instance d'origine.</param>
		/// <returns>Les instances de classes.</returns>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstancesClasseMetierNonNupleParFormuleCompilee(Noeud formuleCompilee, Guid? instanceClasseMetierPeriodeInstanceOrigineId = null)
		{
			BusinessResult<List<InstanceClasseMetier>> result = ObtenirListeInstancesClasseMetierParFormuleCompilee(formuleCompilee, instanceClasseMetierPeriodeInstanceOrigineId);
			if (result.IsSuccess && result.Value != null)
			{
				result.Value = result.Value.Where(i => !(i is InstanceNuple)).ToList();
			}

			return result;
		}

		/// <summary>
		/// Obtient les identifiants d'instance de période des instances filles d'une instance par une relation, avec les manipulations.
		/// </summary>
		public BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceEnfantId(Guid instanceClasseMetierPeriodeInstanceId, Guid relationClasseMetierId, List<Noeud> listeManipulation,
			Guid? instanceClasseMetierPeriodeInstanceOrigineId)
		{
			return ObtenirListeInstanceClasseMetierPeriodeInstanceIdLieeEtManipulee(instanceClasseMetierPeriodeInstanceId, relationClasseMetierId, true, listeManipulation, instanceClasseMetierPeriodeInstanceOrigineId);
		}

		/// <summary>
		/// Obtient les identifiants d'instance de période des instances mères d'une instance par une relation, avec les manipulations.
		/// </summary>
		public BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceParentId(Guid instanceClasseMetierPeriodeInstanceId, Guid relationClasseMetierId, List<Noeud> listeManipulation,
			Guid? instanceClasseMetierPeriodeInstanceOrigineId)
		{
			return ObtenirListeInstanceClasseMetierPeriodeInstanceIdLieeEtManipulee(instanceClasseMetierPeriodeInstanceId, relationClasseMetierId, false, listeManipulation, instanceClasseMetierPeriodeInstanceOrigineId);
		}

		/// <summary>
		/// Garde les instances pour lesquelles une formule de filtrage vaut vrai.
		/// </summary>
		private BusinessResult<List<InstanceClasseMetier>> FiltrerListeInstances(List<InstanceClasseMetier> listeInstance, Noeud formuleFiltrage, Guid? instanceClasseMetierPeriodeInstanceOrigineId)
		{
			// La formule de filtrage est évaluée sur chaque instance ; l'instance d'origine ne sert pas au filtre d'une relation.
			return InstanceClasseMetierRules.FiltrerListeInstance(listeInstance, formuleFiltrage, this);
		}

		/// <summary>
		/// Obtient l'instance de la même classe dans la période décalée de celle de l'instance, avec les manipulations.
		/// </summary>
		/// <param name="instance">L'instance.</param>
		/// <param name="listeManipulations">Les manipulations du chemin.</param>
		/// <param name="periodeRelative">Le décalage de période (négatif : périodes précédentes).</param>
		/// <returns>L'instance, null s'il n'y en a pas.</returns>
		private BusinessResult<InstanceClasseMetier> ObtenirInstancePrecedente(InstanceClasseMetier instance, List<Noeud> listeManipulations, int periodeRelative)
		{
			var result = new BusinessResult<InstanceClasseMetier>();
			if (instance == null)
			{
				return result;
			}

			if (periodeRelative == 0)
			{
				result.Value = instance;
				return result;
			}

			BusinessResult<EnumTypeDateApplication> periodicite = InstanceClasseMetierRules.ObtenirPeriodiciteClasse(instance.ClasseId, FournisseurParametrage, Contexte);
			result.Merge(periodicite);
			if (!result.IsSuccess)
			{
				return result;
			}

			BusinessResult<Guid?> periode = ObtenirPeriodeInstanceIdRelative(instance.ClasseId, periodicite.Value, instance.PeriodeInstanceId, periodeRelative);
			result.Merge(periode);
			if (!result.IsSuccess || periode.Value == null)
			{
				return result;
			}

			BusinessResult<List<Guid>> ids = FournisseurPeriode.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(instance.ClasseId, periode.Value);
			result.Merge(ids);
			if (!result.IsSuccess)
			{
				return result;
			}

			BusinessResult<List<InstanceClasseMetier>> instances = ObtenirListeInstanceClasseMetier(ids.Value);
			result.Merge(instances);
			if (!result.IsSuccess)
			{
				return result;
			}

			BusinessResult<List<InstanceClasseMetier>> manipulees = AppliquerManipulations(instances.Value, listeManipulations, instance.InstanceClasseMetierPeriodeInstanceId);
			result.Merge(manipulees);
			if (!result.IsSuccess)
			{
				return result;
			}

			// Une instance mappée se retrouve par son identifiant externe ; sinon la première est prise et le nombre est signalé.
			result.Value = manipulees.Value.FirstOrDefault(i => instance.InstanceExterneId.HasValue && i.InstanceExterneId == instance.InstanceExterneId)
				?? manipulees.Value.FirstOrDefault();
			if (result.Value != null && manipulees.Value.Count > 1 && !instance.InstanceExterneId.HasValue)
			{
				result.AddWarning(BusinessErrorKindsApplicationParametree.CriterePasAssezDiscriminent,
				                  ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.Parseur.CriterePasAssezDiscriminent, result.Value.CodeClasse, manipulees.Value.Count));
			}

			return result;
		}

		/// <summary>
		/// Obtient la donnée valorisée d'une instance ; pour une donnée calculée non figée dont la valeur calculée est souhaitée,
		/// la formule de calcul est évaluée et la valeur calculée renseignée.
		/// </summary>
		/// <param name="instance">L'instance.</param>
		/// <param name="donneeId">L'identifiant de la donnée.</param>
		/// <param name="estValeurCalculeeSouhaitee">Calcule la valeur d'une donnée calculée.</param>
		/// <returns>La donnée valorisée, null si l'instance ne l'a pas.</returns>
		private BusinessResult<DonneeValorisee> ObtenirDonneeValoriseeSurInstance(InstanceClasseMetier instance, Guid donneeId, bool estValeurCalculeeSouhaitee)
		{
			var result = new BusinessResult<DonneeValorisee>();
			if (instance?.DonneesValorisees == null)
			{
				return result;
			}

			result.Value = instance.DonneesValorisees.FirstOrDefault(dv => dv != null && dv.DonneeDefinitionId == donneeId);
			if (result.Value != null && estValeurCalculeeSouhaitee && result.Value.EstCalculee && !result.Value.EstFigee)
			{
				BusinessResult<List<Tuple<Guid, Guid, object>>> valeurs = InstanceClasseMetierRules.ObtenirListeValeurCalculee(instance, new List<Guid> { donneeId },
					instance.InstanceClasseMetierPeriodeInstanceId, this, Contexte, null);
				result.Merge(valeurs);
				if (result.IsSuccess)
				{
					Tuple<Guid, Guid, object> valeur = valeurs.Value.FirstOrDefault(v => v.Item2 == donneeId);
					if (valeur != null)
					{
						result.Value.ValeurCalculee = valeur.Item3;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Indique si le nœud désigne, sans relation ni période relative, la classe de l'instance donnée (le « this » implicite).
		/// </summary>
		private bool EstNoeudThisImplicite(Guid? instanceClasseMetierPeriodeInstanceId, NoeudInstanceClasseOuNuple noeud)
		{
			if (GuidHelper.IsNullOrEmpty(instanceClasseMetierPeriodeInstanceId) || !(noeud is NoeudInstanceClasseMetier noeudClasse) || noeud is INoeudMappage || noeudClasse.PeriodeRelative != 0)
			{
				return false;
			}

			BusinessResult<InstanceClasseMetier> instance = ObtenirInstanceClasseMetier(instanceClasseMetierPeriodeInstanceId.Value);
			return instance.IsSuccess && instance.Value != null && instance.Value.ClasseId == noeud.Id;
		}

		/// <summary>
		/// Vérifie qu'une recherche par une classe mappée est possible : le fournisseur doit donner les éléments de la classe mappée.
		/// </summary>
		private BusinessResult VerifierRechercheSurClasseMappee(NoeudInstanceClasseOuNuple noeud)
		{
			var result = new BusinessResult();
			if (noeud is INoeudMappage noeudMappage && ObtenirClasseMappee(noeudMappage.TypeClasseMappage, noeudMappage.NomElementCorrespondant) == null)
			{
				result.AddError(BusinessErrorKindsApplicationParametree.InstanceNonTrouvee, BusinessErrorResApplicationParametree.Instances.InstanceNonTrouvee, noeudMappage.NomElementCorrespondant);
			}

			return result;
		}

		/// <summary>
		/// Obtient les instances de la classe mappée d'un nœud : celles dont l'identifiant externe est celui d'un élément mappé.
		/// </summary>
		private BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierMappeeDepuisNoeud(NoeudInstanceClasseMetierMappage noeud)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };
			if (noeud == null)
			{
				return result;
			}

			List<Guid> externes = (ObtenirClasseMappee(noeud.TypeClasseMappage, noeud.NomElementCorrespondant) ?? Enumerable.Empty<object>())
				.Select(ObtenirIdentifiantExterne).Where(id => id.HasValue).Select(id => id.Value).ToList();
			if (externes.Count == 0)
			{
				return result;
			}

			BusinessResult<List<Guid>> ids = ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneId(externes);
			result.Merge(ids);
			if (result.IsSuccess)
			{
				result.MergeAll(ObtenirListeInstanceClasseMetier(ids.Value));
			}

			if (result.IsSuccess)
			{
				result.MergeAll(AppliquerManipulations(result.Value, NoeudRules.ObtenirListeManipulations(noeud), null));
			}

			return result;
		}

		#endregion Chemins compilés

		#region Méthodes privées

		private BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceLieeParNoeud(InstanceClasseMetier instance, NoeudInstanceClasseOuNupleParRelation noeud, Guid? instanceClasseMetierPeriodeInstanceOrigineId)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };
			if (noeud.NoeudRelation is NoeudRelationClasseMetier relationClasse)
			{
				BusinessResult<List<Guid>> ids = ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourNoeudRelationClasseMetier(relationClasse, instance.InstanceClasseMetierPeriodeInstanceId,
					NoeudRules.ObtenirListeManipulations(noeud), instanceClasseMetierPeriodeInstanceOrigineId);
				result.Merge(ids);
				if (!result.IsSuccess)
				{
					return result;
				}

				result.MergeAll(ObtenirListeInstanceClasseMetier(ids.Value));
				if (result.IsSuccess && relationClasse.PeriodeRelative < 0)
				{
					var precedentes = new List<InstanceClasseMetier>();
					foreach (InstanceClasseMetier liee in result.Value)
					{
						BusinessResult<InstanceClasseMetier> precedente = ObtenirInstancePrecedente(liee, NoeudRules.ObtenirListeManipulations(noeud), relationClasse.PeriodeRelative);
						result.Merge(precedente);
						if (!result.IsSuccess)
						{
							return result;
						}

						if (precedente.Value != null)
						{
							precedentes.Add(precedente.Value);
						}
					}

					result.Value = precedentes;
				}
			}
			else if (noeud.NoeudRelation is NoeudRelationNuple relationNuple && instance.InstanceRelationNuples != null)
			{
				InstanceRelationNuple ligneChoisie;
				if (instance.InstanceRelationNuples.TryGetValue(relationNuple.Id, out ligneChoisie) && ligneChoisie != null && !GuidHelper.IsNullOrEmpty(ligneChoisie.LigneNupleId))
				{
					BusinessResult<DateTime> date = InstanceClasseMetierRules.ObtenirDateAPrendreEnCompte(instance, FournisseurParametrage, Contexte);
					result.Merge(date);
					if (!result.IsSuccess)
					{
						return result;
					}

					BusinessResult<List<InstanceNuple>> lignes = ObtenirListeInstanceNuple(noeud.Id, date.Value, true, NoeudRules.ObtenirListeManipulations(noeud), instanceClasseMetierPeriodeInstanceOrigineId);
					result.Merge(lignes);
					if (result.IsSuccess)
					{
						result.Value.AddRange(lignes.Value.Where(l => GuidHelper.IsEqual(ligneChoisie.LigneNupleId, l.Id)));
					}
				}
			}

			return result;
		}

		private BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdLieeEtManipulee(Guid instanceClasseMetierPeriodeInstanceId, Guid relationClasseMetierId, bool versEnfants,
			List<Noeud> listeManipulation, Guid? instanceClasseMetierPeriodeInstanceOrigineId)
		{
			BusinessResult<List<Guid>> result = ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourRelation(instanceClasseMetierPeriodeInstanceId, relationClasseMetierId, versEnfants);
			if (!result.IsSuccess || listeManipulation == null || listeManipulation.Count == 0 || result.Value.Count == 0)
			{
				return result;
			}

			BusinessResult<List<InstanceClasseMetier>> instances = ObtenirListeInstanceClasseMetier(result.Value);
			result.Merge(instances);
			if (!result.IsSuccess)
			{
				return result;
			}

			BusinessResult<List<InstanceClasseMetier>> manipulees = AppliquerManipulations(instances.Value, listeManipulation, instanceClasseMetierPeriodeInstanceOrigineId);
			result.Merge(manipulees);
			if (result.IsSuccess)
			{
				result.Value = manipulees.Value.Select(i => i.InstanceClasseMetierPeriodeInstanceId).ToList();
			}

			return result;
		}

		/// <summary>
		/// Applique dans l'ordre les manipulations d'un chemin : les filtres gardent les instances pour lesquelles le critère vaut vrai,
		/// les tris qui se suivent ordonnent la liste (le premier d'abord, les suivants ensuite).
		/// </summary>
		private BusinessResult<List<T>> AppliquerManipulations<T>(List<T> listeInstance, List<Noeud> listeManipulations, Guid? instanceClasseMetierPeriodeInstanceOrigineId)
			where T : InstanceClasseMetier
		{
			var result = new BusinessResult<List<T>> { Value = listeInstance ?? new List<T>() };
			if (listeManipulations == null || listeManipulations.Count == 0 || result.Value.Count == 0)
			{
				return result;
			}

			var trisEnCours = new List<Noeud>();
			foreach (Noeud manipulation in listeManipulations.Where(m => m != null))
			{
				if (manipulation is NoeudUnaire filtre && filtre.Operateur == EnumOperateurUnaire.Filtrer)
				{
					result.MergeAll(OrdonnerSelonTris(result.Value, trisEnCours, instanceClasseMetierPeriodeInstanceOrigineId));
					trisEnCours.Clear();
					if (result.IsSuccess)
					{
						result.MergeAll(InstanceClasseMetierRules.FiltrerListeInstance(result.Value, filtre.Fils, i => i.InstanceClasseMetierPeriodeInstanceId, this));
					}
				}
				else if (manipulation is NoeudBinaire)
				{
					trisEnCours.Add(manipulation);
				}

				if (!result.IsSuccess)
				{
					return result;
				}
			}

			result.MergeAll(OrdonnerSelonTris(result.Value, trisEnCours, instanceClasseMetierPeriodeInstanceOrigineId));
			return result;
		}

		private BusinessResult<List<T>> OrdonnerSelonTris<T>(List<T> listeInstance, List<Noeud> criteresDeTris, Guid? instanceClasseMetierPeriodeInstanceOrigineId)
			where T : InstanceClasseMetier
		{
			var result = new BusinessResult<List<T>> { Value = listeInstance };
			if (criteresDeTris.Count == 0)
			{
				return result;
			}

			BusinessResult<IEnumerable<T>> ordonnees = InstanceClasseMetierRules.OrdonnerListeInstance(listeInstance, i => i.InstanceClasseMetierPeriodeInstanceId, instanceClasseMetierPeriodeInstanceOrigineId,
				criteresDeTris, this);
			result.Merge(ordonnees);
			if (result.IsSuccess)
			{
				result.Value = ordonnees.Value.ToList();
			}

			return result;
		}

		/// <summary>
		/// Obtient la période décalée d'une période parmi les périodes de la classe, ordonnées par date.
		/// </summary>
		private BusinessResult<Guid?> ObtenirPeriodeInstanceIdRelative(Guid classeMetierId, EnumTypeDateApplication periodicite, Guid? periodeInstanceId, int periodeRelative)
		{
			var result = new BusinessResult<Guid?>();
			BusinessResult<List<PeriodePourUtilisation>> periodes;
			switch (periodicite)
			{
				case EnumTypeDateApplication.Millesime:
					periodes = FournisseurPeriode.ObtenirListePeriodeMillesimePourClasseId(classeMetierId);
					break;
				case EnumTypeDateApplication.Intervalle:
					periodes = FournisseurPeriode.ObtenirListePeriodeIntervallePourClasseId(classeMetierId);
					break;
				case EnumTypeDateApplication.ExerciceDebut:
				case EnumTypeDateApplication.ExerciceFin:
					periodes = FournisseurPeriode.ObtenirListePeriodeExerciceDansContexte();
					break;
				default:
					// Une classe sans périodes successives (permanente, sans période) reste sur sa période.
					result.Value = periodeInstanceId;
					return result;
			}

			result.Merge(periodes);
			if (!result.IsSuccess)
			{
				return result;
			}

			List<PeriodePourUtilisation> ordonnees = (periodes.Value ?? new List<PeriodePourUtilisation>())
				.Where(p => p.PeriodeInstanceId.HasValue)
				.OrderBy(p => p.DateFin ?? p.DateDebut ?? DateTime.MinValue).ToList();
			int index = ordonnees.FindIndex(p => p.PeriodeInstanceId == periodeInstanceId);
			int indexRelatif = index + periodeRelative;
			if (index >= 0 && indexRelatif >= 0 && indexRelatif < ordonnees.Count)
			{
				result.Value = ordonnees[indexRelatif].PeriodeInstanceId;
			}

			return result;
		}

		private static Guid? ObtenirIdentifiantExterne(object elementMappe)
		{
			if (elementMappe is Guid id)
			{
				return id;
			}

			object valeur = elementMappe?.GetType().GetProperty("Id")?.GetValue(elementMappe, null);
			return valeur is Guid idElement ? idElement : (Guid?)null;
		}

		#endregion Méthodes privées
	}
}
