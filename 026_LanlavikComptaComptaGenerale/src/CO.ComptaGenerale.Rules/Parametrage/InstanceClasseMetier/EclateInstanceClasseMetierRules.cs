using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ExpressionValorisation
{
	/// <summary>
	/// Règles des éclatés d'instances : une grappe d'instances mise à plat (instances et relations mère-fille), la
	/// recherche des doublons entre deux éclatés (singletons, doublons absolus par n-uples clés, doublons relatifs par
	/// relation et clés), leur remplacement, la fusion de deux éclatés et la reconstitution des grappes.
	/// Les relations désignent les instances par leur identifiant (Id).
	/// </summary>
	public static class EclateInstanceClasseMetierRules
	{
		#region Méthodes publiques

		/// <summary>
		/// Met à plat des grappes d'instances : chaque instance (une seule fois) et une relation par lien mère-fille.
		/// </summary>
		/// <param name="listeInstance">Les instances têtes de grappe (ou non)</param>
		/// <returns>L'éclaté des instances</returns>
		public static EclateInstanceClasseMetier EclaterListeInstanceClasseMetier(IEnumerable<InstanceClasseMetier> listeInstance)
		{
			var eclate = new EclateInstanceClasseMetier
			{
				ListeInstanceClasseMetier = new List<InstanceClasseMetier>(),
				ListeInstanceRelationClasseMetier = new List<InstanceRelationClasseMetier>()
			};
			var dejaVues = new HashSet<Guid>();
			if (listeInstance != null)
			{
				foreach (InstanceClasseMetier instance in listeInstance)
				{
					Eclater(instance, eclate, dejaVues);
				}
			}

			return eclate;
		}

		/// <summary>
		/// Reconstitue les grappes d'un éclaté : les filles de chaque instance sont reprises de ses relations, et les
		/// instances qui ne sont la fille d'aucune autre sont rendues.
		/// </summary>
		/// <param name="eclate">L'éclaté</param>
		/// <returns>Les instances têtes de grappe</returns>
		public static List<InstanceClasseMetier> ReconstituerListeInstanceGrappee(EclateInstanceClasseMetier eclate)
		{
			var parId = ObtenirInstancesParId(eclate);
			foreach (InstanceClasseMetier instance in parId.Values)
			{
				var filles = new Dictionary<Guid, List<InstanceClasseMetier>>();
				foreach (InstanceRelationClasseMetier relation in eclate.ListeInstanceRelationClasseMetier.Where(r => r.InstanceClasseMetierParentId == instance.Id))
				{
					InstanceClasseMetier fille;
					if (!parId.TryGetValue(relation.InstanceClasseMetierEnfantId, out fille))
					{
						continue;
					}

					List<InstanceClasseMetier> fillesRelation;
					if (!filles.TryGetValue(relation.RelationClasseMetierId, out fillesRelation))
					{
						fillesRelation = new List<InstanceClasseMetier>();
						filles.Add(relation.RelationClasseMetierId, fillesRelation);
					}

					if (!fillesRelation.Contains(fille))
					{
						fillesRelation.Add(fille);
					}
				}

				instance.InstancesFilles = filles;
			}

			var enfantsId = new HashSet<Guid>(eclate.ListeInstanceRelationClasseMetier.Where(r => parId.ContainsKey(r.InstanceClasseMetierParentId)).Select(r => r.InstanceClasseMetierEnfantId));
			return parId.Values.Where(i => !enfantsId.Contains(i.Id)).ToList();
		}

		/// <summary>
		/// Liste les instances singletons de l'éclaté à purger qui doublonnent une instance de même classe de l'éclaté
		/// de référence (ou, si demandé, une instance précédente de l'éclaté à purger).
		/// </summary>
		/// <param name="eclateAPurger">L'éclaté à purger</param>
		/// <param name="eclateReference">L'éclaté de référence</param>
		/// <param name="inclureDoublonsInternes">Cherche aussi les doublons au sein de l'éclaté à purger</param>
		/// <returns>Par identifiant d'instance en doublon, l'identifiant de l'instance gardée</returns>
		public static BusinessResult<Dictionary<Guid, Guid>> ListerDoublonsSingletonsEntreEclates(EclateInstanceClasseMetier eclateAPurger, EclateInstanceClasseMetier eclateReference, bool inclureDoublonsInternes)
		{
			return ListerDoublons(eclateAPurger, eclateReference, inclureDoublonsInternes,
				i => i.EstSingleton,
				(instance, candidate) => instance.ClasseId == candidate.ClasseId);
		}

		/// <summary>
		/// Liste les instances de l'éclaté à purger qui doublonnent une instance de même classe par toutes leurs
		/// relations de n-uples clés (même ligne de n-uple).
		/// </summary>
		/// <param name="eclateAPurger">L'éclaté à purger</param>
		/// <param name="eclateReference">L'éclaté de référence</param>
		/// <param name="listeRelationNupleIdCle">Les relations de n-uples clés (uniques)</param>
		/// <param name="inclureDoublonsInternes">Cherche aussi les doublons au sein de l'éclaté à purger</param>
		/// <returns>Par identifiant d'instance en doublon, l'identifiant de l'instance gardée</returns>
		public static BusinessResult<Dictionary<Guid, Guid>> ListerDoublonsAbsolusEntreEclates(EclateInstanceClasseMetier eclateAPurger, EclateInstanceClasseMetier eclateReference, HashSet<Guid> listeRelationNupleIdCle, bool inclureDoublonsInternes)
		{
			HashSet<Guid> cles = listeRelationNupleIdCle ?? new HashSet<Guid>();
			return ListerDoublons(eclateAPurger, eclateReference, inclureDoublonsInternes,
				i => !i.EstSingleton && i.InstanceRelationNuples != null && i.InstanceRelationNuples.Keys.Any(cles.Contains),
				(instance, candidate) => instance.ClasseId == candidate.ClasseId
				                         && candidate.InstanceRelationNuples != null
				                         && instance.InstanceRelationNuples.Keys.Where(cles.Contains).All(cle => MemeLigneNuple(instance, candidate, cle)));
		}

		/// <summary>
		/// Liste les instances de l'éclaté à purger qui doublonnent une instance de même classe, fille de la même mère par
		/// la même relation, de mêmes valeurs pour les données et n-uples clés de la relation.
		/// </summary>
		/// <param name="eclateAPurger">L'éclaté à purger</param>
		/// <param name="eclateReference">L'éclaté de référence</param>
		/// <param name="listeRelationCle">Les relations et leurs clés</param>
		/// <param name="inclureDoublonsInternes">Cherche aussi les doublons au sein de l'éclaté à purger</param>
		/// <returns>Par identifiant d'instance en doublon, l'identifiant de l'instance gardée</returns>
		public static BusinessResult<Dictionary<Guid, Guid>> ListerDoublonsRelatifsEntreEclates(EclateInstanceClasseMetier eclateAPurger, EclateInstanceClasseMetier eclateReference, IEnumerable<RelationClasseMetierEtClePourUtilisation> listeRelationCle, bool inclureDoublonsInternes)
		{
			var relationsCles = (listeRelationCle ?? Enumerable.Empty<RelationClasseMetierEtClePourUtilisation>())
				.Where(r => r != null && (!r.ListeDonneeCleRelation.IsNullOrEmpty() || !r.ListeRelationNupleCleRelation.IsNullOrEmpty()))
				.GroupBy(r => r.Id)
				.ToDictionary(g => g.Key, g => g.First());
			List<InstanceRelationClasseMetier> relations = eclateAPurger.ListeInstanceRelationClasseMetier.Concat(eclateReference.ListeInstanceRelationClasseMetier).ToList();

			return ListerDoublons(eclateAPurger, eclateReference, inclureDoublonsInternes,
				i => relations.Any(r => r.InstanceClasseMetierEnfantId == i.Id && relationsCles.ContainsKey(r.RelationClasseMetierId)),
				(instance, candidate) => instance.ClasseId == candidate.ClasseId
				                         && relations.Where(r => r.InstanceClasseMetierEnfantId == instance.Id && relationsCles.ContainsKey(r.RelationClasseMetierId))
					                         .Any(r => relations.Any(rc => rc.InstanceClasseMetierEnfantId == candidate.Id
					                                                       && rc.RelationClasseMetierId == r.RelationClasseMetierId
					                                                       && rc.InstanceClasseMetierParentId == r.InstanceClasseMetierParentId)
					                                   && MemesCles(instance, candidate, relationsCles[r.RelationClasseMetierId])));
		}

		/// <summary>
		/// Remplace dans l'éclaté les instances en doublon par les instances gardées : l'instance en doublon est retirée,
		/// ses liens de fille passent à l'instance gardée ; ses filles passent aussi à l'instance gardée, ou sont retirées
		/// avec toute leur grappe si demandé.
		/// </summary>
		/// <param name="doublons">Par identifiant d'instance en doublon, l'identifiant de l'instance gardée</param>
		/// <param name="eclate">L'éclaté à modifier</param>
		/// <param name="supprimerGrappeFille">Retire les grappes filles des instances en doublon</param>
		/// <returns>Les identifiants d'instance de période des instances retirées</returns>
		public static BusinessResult<List<Guid>> RemplacerDoublonsDansEclate(Dictionary<Guid, Guid> doublons, EclateInstanceClasseMetier eclate, bool supprimerGrappeFille)
		{
			var resultat = new BusinessResult<List<Guid>> { Value = new List<Guid>() };
			if (doublons == null || doublons.Count == 0)
			{
				return resultat;
			}

			var retires = new HashSet<Guid>();
			foreach (KeyValuePair<Guid, Guid> doublon in doublons)
			{
				if (supprimerGrappeFille)
				{
					foreach (Guid filleId in ObtenirDescendants(eclate, doublon.Key))
					{
						retires.Add(filleId);
					}

					eclate.ListeInstanceRelationClasseMetier.RemoveAll(r => r.InstanceClasseMetierParentId == doublon.Key);
				}

				retires.Add(doublon.Key);
				foreach (InstanceRelationClasseMetier relation in eclate.ListeInstanceRelationClasseMetier)
				{
					if (relation.InstanceClasseMetierEnfantId == doublon.Key)
					{
						relation.InstanceClasseMetierEnfantId = doublon.Value;
					}

					if (relation.InstanceClasseMetierParentId == doublon.Key)
					{
						relation.InstanceClasseMetierParentId = doublon.Value;
					}
				}
			}

			// Les relations des instances retirées disparaissent, celles devenues identiques ne sont gardées qu'une fois.
			eclate.ListeInstanceRelationClasseMetier = eclate.ListeInstanceRelationClasseMetier
				.Where(r => !retires.Contains(r.InstanceClasseMetierParentId) && !retires.Contains(r.InstanceClasseMetierEnfantId))
				.Distinct(InstanceClasseMetierRules.ObtenirComparateurInstanceRelationClasseMetier())
				.ToList();
			resultat.Value.AddRange(eclate.ListeInstanceClasseMetier.Where(i => retires.Contains(i.Id)).Select(i => i.InstanceClasseMetierPeriodeInstanceId));
			eclate.ListeInstanceClasseMetier.RemoveAll(i => retires.Contains(i.Id));
			return resultat;
		}

		/// <summary>
		/// Fusionne deux éclatés : les instances (une fois chacune, celle de l'éclaté à purger en premier) et les
		/// relations des deux.
		/// </summary>
		/// <param name="eclateAPurger">L'éclaté purgé</param>
		/// <param name="eclateReference">L'éclaté de référence</param>
		/// <returns>L'éclaté fusionné</returns>
		public static EclateInstanceClasseMetier FusionnerEclates(EclateInstanceClasseMetier eclateAPurger, EclateInstanceClasseMetier eclateReference)
		{
			return new EclateInstanceClasseMetier
			{
				ListeInstanceClasseMetier = eclateAPurger.ListeInstanceClasseMetier.Concat(eclateReference.ListeInstanceClasseMetier)
					.GroupBy(i => i.Id).Select(g => g.First()).ToList(),
				ListeInstanceRelationClasseMetier = eclateAPurger.ListeInstanceRelationClasseMetier.Concat(eclateReference.ListeInstanceRelationClasseMetier)
					.Distinct(InstanceClasseMetierRules.ObtenirComparateurInstanceRelationClasseMetier()).ToList()
			};
		}

		#endregion Méthodes publiques

		#region Méthodes privées

		private static void Eclater(InstanceClasseMetier instance, EclateInstanceClasseMetier eclate, HashSet<Guid> dejaVues)
		{
			if (instance == null || !dejaVues.Add(instance.Id))
			{
				return;
			}

			eclate.ListeInstanceClasseMetier.Add(instance);
			if (instance.InstancesFilles == null)
			{
				return;
			}

			foreach (KeyValuePair<Guid, List<InstanceClasseMetier>> filles in instance.InstancesFilles.Where(f => f.Value != null))
			{
				foreach (InstanceClasseMetier fille in filles.Value.Where(f => f != null))
				{
					if (!eclate.ListeInstanceRelationClasseMetier.Any(r => r.RelationClasseMetierId == filles.Key && r.InstanceClasseMetierParentId == instance.Id && r.InstanceClasseMetierEnfantId == fille.Id))
					{
						eclate.ListeInstanceRelationClasseMetier.Add(new InstanceRelationClasseMetier
						{
							Id = Guid.NewGuid(),
							RelationClasseMetierId = filles.Key,
							InstanceClasseMetierParentId = instance.Id,
							InstanceClasseMetierEnfantId = fille.Id
						});
					}

					Eclater(fille, eclate, dejaVues);
				}
			}
		}

		/// <summary>
		/// Doublons de l'éclaté à purger : pour chaque instance retenue par le filtre, la première instance différente
		/// (de l'éclaté de référence, puis, si demandé, des instances précédentes de l'éclaté à purger) qui lui est
		/// équivalente.
		/// </summary>
		private static BusinessResult<Dictionary<Guid, Guid>> ListerDoublons(EclateInstanceClasseMetier eclateAPurger, EclateInstanceClasseMetier eclateReference, bool inclureDoublonsInternes,
			Func<InstanceClasseMetier, bool> estCandidat, Func<InstanceClasseMetier, InstanceClasseMetier, bool> estEquivalente)
		{
			var resultat = new BusinessResult<Dictionary<Guid, Guid>> { Value = new Dictionary<Guid, Guid>() };
			var idsReference = new HashSet<Guid>(eclateReference.ListeInstanceClasseMetier.Select(i => i.Id));
			var precedentes = new List<InstanceClasseMetier>();
			foreach (InstanceClasseMetier instance in eclateAPurger.ListeInstanceClasseMetier)
			{
				// Une instance présente dans les deux éclatés est la même instance, pas un doublon.
				if (idsReference.Contains(instance.Id) || !estCandidat(instance))
				{
					continue;
				}

				InstanceClasseMetier gardee = eclateReference.ListeInstanceClasseMetier.FirstOrDefault(c => c.Id != instance.Id && estEquivalente(instance, c));
				if (gardee == null && inclureDoublonsInternes)
				{
					gardee = precedentes.FirstOrDefault(c => !resultat.Value.ContainsKey(c.Id) && estEquivalente(instance, c));
				}

				if (gardee != null)
				{
					resultat.Value[instance.Id] = gardee.Id;
				}
				else
				{
					precedentes.Add(instance);
				}
			}

			return resultat;
		}

		private static bool MemeLigneNuple(InstanceClasseMetier instance, InstanceClasseMetier candidate, Guid relationNupleId)
		{
			InstanceRelationNuple ligne;
			InstanceRelationNuple ligneCandidate;
			return instance.InstanceRelationNuples.TryGetValue(relationNupleId, out ligne)
			       && candidate.InstanceRelationNuples != null
			       && candidate.InstanceRelationNuples.TryGetValue(relationNupleId, out ligneCandidate)
			       && ligne != null && ligneCandidate != null
			       && ligne.LigneNupleId == ligneCandidate.LigneNupleId;
		}

		private static bool MemesCles(InstanceClasseMetier instance, InstanceClasseMetier candidate, RelationClasseMetierEtClePourUtilisation relation)
		{
			foreach (Guid donneeId in relation.ListeDonneeCleRelation ?? new List<Guid>())
			{
				DonneeValorisee valeur = instance.DonneesValorisees?.FirstOrDefault(d => d.DonneeDefinitionId == donneeId);
				DonneeValorisee valeurCandidate = candidate.DonneesValorisees?.FirstOrDefault(d => d.DonneeDefinitionId == donneeId);
				if (!Equals(valeur?.ObtenirValeur(), valeurCandidate?.ObtenirValeur()))
				{
					return false;
				}
			}

			foreach (Guid relationNupleId in relation.ListeRelationNupleCleRelation ?? new List<Guid>())
			{
				InstanceRelationNuple ligne = null;
				InstanceRelationNuple ligneCandidate = null;
				instance.InstanceRelationNuples?.TryGetValue(relationNupleId, out ligne);
				candidate.InstanceRelationNuples?.TryGetValue(relationNupleId, out ligneCandidate);
				if (ligne?.LigneNupleId != ligneCandidate?.LigneNupleId)
				{
					return false;
				}
			}

			return true;
		}

		private static Dictionary<Guid, InstanceClasseMetier> ObtenirInstancesParId(EclateInstanceClasseMetier eclate)
		{
			var parId = new Dictionary<Guid, InstanceClasseMetier>();
			foreach (InstanceClasseMetier instance in eclate.ListeInstanceClasseMetier.Where(i => i != null))
			{
				if (!parId.ContainsKey(instance.Id))
				{
					parId.Add(instance.Id, instance);
				}
			}

			return parId;
		}

		/// <summary>
		/// Identifiants de toutes les instances de la grappe fille d'une instance (sans elle).
		/// </summary>
		private static HashSet<Guid> ObtenirDescendants(EclateInstanceClasseMetier eclate, Guid instanceId)
		{
			var descendants = new HashSet<Guid>();
			var aParcourir = new Stack<Guid>();
			aParcourir.Push(instanceId);
			while (aParcourir.Count > 0)
			{
				Guid parentId = aParcourir.Pop();
				foreach (InstanceRelationClasseMetier relation in eclate.ListeInstanceRelationClasseMetier.Where(r => r.InstanceClasseMetierParentId == parentId))
				{
					if (relation.InstanceClasseMetierEnfantId != instanceId && descendants.Add(relation.InstanceClasseMetierEnfantId))
					{
						aParcourir.Push(relation.InstanceClasseMetierEnfantId);
					}
				}
			}

			return descendants;
		}

		#endregion Méthodes privées
	}
}
