/*
 * Resolves the value of a business data item by walking a compiled navigation path from a starting
 * business-class instance. ObtenirValeur checks its inputs and calls ObtenirDonneeValorisee. That
 * method builds a compilation stack from the path and uses SePlacerSurInstanceDeDepartDeNoeud to
 * pick the start instance. ParcourirPileCompilationPourObtenirDonneeValorisee then moves through
 * class relations, earlier periods or a nuple relation, and reads the valued data where it stops.
 * Every step gathers messages in a BusinessResult and stops further work once IsSuccess is false.
 * Instance lookups by period-instance id go through the shared dictionary _listeInstancesEnCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	public abstract partial class FournisseurValeursBase
	{
		/// <summary>
		/// Recherche une liste d'instances depuis une instance en fonction du noeud de relation
		/// </summary>
		/// <param name="instanceClasseMetier">L'instance à partir de laquelle rechercher les instances en relation</param>
		/// <param name="noeudRelationClasseMetier">La relation entre l'instance et les instances recherchées</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId"></param>
		/// <returns>Un BusinessResult indiquant le succès de l'opération, suivi d'une liste d'InstanceClasseMetier si succès</returns>
		private BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierSurRelation(
			InstanceClasseMetier instanceClasseMetier, NoeudRelationClasseMetier noeudRelationClasseMetier,
			Guid? instanceClasseMetierPeriodeInstanceOrigineId)
		{
			// Value stays unset if the id lookup fails, because the instance load only runs after
			// a successful merge.
			BusinessResult<List<InstanceClasseMetier>> res = new BusinessResult<List<InstanceClasseMetier>>();

			// No manipulation list is passed here, so the relation is resolved only from the node
			// and the two ids.
			BusinessResult<List<Guid>> result = ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourNoeudRelationClasseMetier(noeudRelationClasseMetier,
				instanceClasseMetier.InstanceClasseMetierPeriodeInstanceId, null, instanceClasseMetierPeriodeInstanceOrigineId);
			res.Merge(result);
			// The instance list reaches res only through MergeAll, since res.Value is not assigned
			// anywhere else in this method.
			if (res.IsSuccess)
				res.MergeAll(ObtenirListeInstanceClasseMetier(result.Value));

			return res;
		}


		/// <summary>
		/// Finds the head instances for a compiled node: mapped instances for a mapping node,
		/// period-relative instances for a class node, and nuples read at the process date for a
		/// nuple node. A null node, or a node of any other type, gives a successful result with no
		/// Value.
		/// </summary>
		private BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierDeTetePourNoeudCompile(NoeudInstanceClasseOuNuple noeudClasseOuNuple,
		                                                                                                          Guid? instanceClasseMetierPeriodeInstanceOrigineId)
		{
			BusinessResult<List<InstanceClasseMetier>> res = new BusinessResult<List<InstanceClasseMetier>>();
			// The mapping test comes first, and an is test on null is false, so a null node falls
			// through to the null check and returns res unchanged.
			if (noeudClasseOuNuple is INoeudMappage)
			{
				res.MergeAll(ObtenirListeInstanceClasseMetierMappeeDepuisNoeud(noeudClasseOuNuple as NoeudInstanceClasseMetierMappage));
			}
			else if (noeudClasseOuNuple != null)
			{
				if (noeudClasseOuNuple is NoeudInstanceClasseMetier instanceClasseMetier)
				{
					// PeriodeRelative is passed along so the lookup can target a period other than
					// the current one.
					res.MergeAll(ObtenirListeInstanceClasseMetierRelatives(instanceClasseMetier.Id,
					                                                       instanceClasseMetierPeriodeInstanceOrigineId,
					                                                       instanceClasseMetier.PeriodeRelative));
				}
				else if (noeudClasseOuNuple is NoeudInstanceNuple noeudInstanceNuple)
				{
					// The nuple lines are read at this process date, so the method returns before
					// using dateMvt.Value when the date could not be found.
					BusinessResult<DateTime> dateMvt = InstanceClasseMetierRules.ObtenirDateAPrendreEnComptePourProcessus(FournisseurPeriode, this.Contexte);
					res.Merge(dateMvt);
					if (!res.IsSuccess)
						return res;

					// This call passes false for the third flag, while the nuple-relation read
					// below passes true for the same position.
					BusinessResult<List<InstanceNuple>> listeNuple = ObtenirListeInstanceNuple(noeudClasseOuNuple.Id, dateMvt.Value, false,
					                                                                           NoeudRules.ObtenirListeManipulations(noeudInstanceNuple),
					                                                                           instanceClasseMetierPeriodeInstanceOrigineId);
					res.Merge(listeNuple);
					if (!res.IsSuccess)
						return res;
					// The nuples are copied into a list of InstanceClasseMetier, which this
					// constructor accepts because InstanceNuple converts to InstanceClasseMetier
					// by reference.
					res.Value = new List<InstanceClasseMetier>(listeNuple.Value);
				}
			}

			return res;
		}

		/// <summary>
		/// Obtient la valeur de la donnée sur l'instance.
		/// </summary>
		/// <param name="instance">L'instance utilisée pour le parcours.</param>
		/// <param name="donneeId">L'identifiant de la donnée.</param>
		/// <returns>Un objet générique.</returns>
		public BusinessResult<object> ObtenirValeursurInstance(InstanceClasseMetier instance, Guid donneeId)
		{
			// With no flag given, the raw stored value is returned rather than the value
			// calculated from child instances.
			return ObtenirValeursurInstance(instance, donneeId, false);
		}

		/// <summary>
		/// Obtient la valeur de la donnée sur l'instance.
		/// </summary>
		/// <param name="instance">L'instance utilisée pour le parcours.</param>
		/// <param name="donneeId">L'identifiant de la donnée.</param>
		/// <param name="estValeurCalculeeSouhaitee">Si l'utilisateur souhaite récupérer la valeur calculées depuis les filles (true), ou récupérer directement la valeur brute stockée (false). Si la valeur recherchée n'est pas une valeur calculée alors ce paramètre est sans effet sur le résultat.</param>
		/// <returns>Un objet générique.</returns>
		public BusinessResult<object> ObtenirValeursurInstance(InstanceClasseMetier instance, Guid donneeId, bool estValeurCalculeeSouhaitee)
		{
			BusinessResult<object> res = new BusinessResult<object>();
			// The same flag goes to both the lookup and the extraction below, so a calculated
			// value is asked for and read consistently.
			BusinessResult<DonneeValorisee> result = ObtenirDonneeValoriseeSurInstance(instance, donneeId, estValeurCalculeeSouhaitee);
			res.Merge(result);
			if (res.IsSuccess)
				res.Value = DonneeValoriseeRules.ObtenirValeur(result.Value, estValeurCalculeeSouhaitee);
			return res;
		}

		public BusinessResult<object> ObtenirValeur(Guid? instanceClasseMetierPeriodeInstanceId, Guid? instanceClasseMetierPeriodeInstanceOrigineId,
		                                            NoeudInstanceClasseOuNuple cheminInstance, Guid donneeId)
		{
			// Throws instead of returning a failed result. The path alone is enough, so a call
			// with both ids empty but a non-null cheminInstance goes through.
			if (GuidHelper.IsNullOrEmpty(instanceClasseMetierPeriodeInstanceId) && GuidHelper.IsNullOrEmpty(instanceClasseMetierPeriodeInstanceOrigineId) &&
			    cheminInstance == null)
				throw new InvalidOperationException($"Pour obtenir une valeur l'identifiant d'une instance d'origine est obligatoire" +
				                                    $" : {nameof(instanceClasseMetierPeriodeInstanceId)} ou {nameof(instanceClasseMetierPeriodeInstanceOrigineId)}");

			BusinessResult<object> res = new BusinessResult<object>();
			BusinessResult<DonneeValorisee> result = ObtenirDonneeValorisee(instanceClasseMetierPeriodeInstanceId,
				instanceClasseMetierPeriodeInstanceOrigineId, cheminInstance, donneeId);
			res.Merge(result);
			if (res.IsSuccess)
				res.Value = DonneeValoriseeRules.ObtenirValeur(result.Value);

			return res;
		}

		/// <summary>
		/// If no start instance can be found, the result is successful with a null Value, and the
		/// caller's value is then taken from that null data.
		/// </summary>
		public virtual BusinessResult<DonneeValorisee> ObtenirDonneeValorisee(Guid? instanceClasseMetierPeriodeInstanceId,
		                                                                      Guid? instanceClasseMetierPeriodeInstanceOrigineId,
		                                                                      NoeudInstanceClasseOuNuple cheminInstance,
		                                                                      Guid donneeId)
		{
			BusinessResult<DonneeValorisee> res = new BusinessResult<DonneeValorisee>();
			bool estPeriodeRelative = false;
			// The first element of the stack is the head node that decides where navigation
			// starts, and FirstOrDefault gives null for an empty stack.
			List<NoeudInstanceClasseOuNuple> pileCompilation = NoeudRules.ConstruirePileCompilation(cheminInstance);
			NoeudInstanceClasseOuNuple noeudClasse = pileCompilation.FirstOrDefault();

			BusinessResult<InstanceClasseMetier> instance = SePlacerSurInstanceDeDepartDeNoeud(instanceClasseMetierPeriodeInstanceId,
				instanceClasseMetierPeriodeInstanceOrigineId, noeudClasse, out estPeriodeRelative);
			res.Merge(instance);
			// A successful but empty start gives no traversal, so res is returned successful with
			// no data.
			if (res.IsSuccess && instance.Value != null)
				res.MergeAll(ParcourirPileCompilationPourObtenirDonneeValorisee(instance.Value, pileCompilation, donneeId, estPeriodeRelative,
					instanceClasseMetierPeriodeInstanceOrigineId));

			return res;
		}

		/// <summary>
		/// Tries, in order: the origin for a self node, the explicit id or the origin when the node
		/// matches it implicitly, and a direct nuple read. As a last resort it evaluates the node's
		/// compiled formula, and only that fallback can set estPeriodeRelative.
		/// </summary>
		private BusinessResult<InstanceClasseMetier> SePlacerSurInstanceDeDepartDeNoeud(Guid? instanceClasseMetierPeriodeInstanceId,
		                                                                                Guid? instanceClasseMetierPeriodeInstanceOrigineId,
		                                                                                NoeudInstanceClasseOuNuple noeudClasse,
		                                                                                out bool estPeriodeRelative)
		{
			BusinessResult<InstanceClasseMetier> instance = new BusinessResult<InstanceClasseMetier>();
			estPeriodeRelative = false;
			// A null head node yields a successful result with a null instance, which
			// ObtenirDonneeValorisee then treats as nothing to traverse.
			if (noeudClasse == null)
				return instance;

			// The mapped-class check runs before any lookup, and its failure ends the search.
			instance.Merge(VerifierRechercheSurClasseMappee(noeudClasse));
			if (!instance.IsSuccess)
				return instance;

			// For a self node, only the origin id is used. If that id is empty the method returns
			// here with no instance and never reaches the formula fallback below.
			if (noeudClasse.EstMoiMeme)
			{
				if (!GuidHelper.IsNullOrEmpty(instanceClasseMetierPeriodeInstanceOrigineId))
				{
					instance.MergeAll(ObtenirInstanceClasseMetier(instanceClasseMetierPeriodeInstanceOrigineId.Value));
				}

				return instance;
			}

			//C'est ce noeud ?
			if (EstNoeudThisImplicite(instanceClasseMetierPeriodeInstanceId, noeudClasse))
			{
				//On est sur l'instance qui a été précisée en donnée d'entrée donc pas d'autre recherche à faire.
				instance.MergeAll(ObtenirInstanceClasseMetier(instanceClasseMetierPeriodeInstanceId.Value));
			}
			//C'est le noeud choisi comme point de départ
			else if (EstNoeudThisImplicite(instanceClasseMetierPeriodeInstanceOrigineId, noeudClasse))
			{
				// The origin id is used only when the node matches it implicitly and did not
				// already match the explicit id.
				instance.MergeAll(ObtenirInstanceClasseMetier(instanceClasseMetierPeriodeInstanceOrigineId.Value));
			}
			else
			{
				// The direct nuple read needs an explicit id, a nuple node and a manipulation list
				// that exists and is empty, because a null list makes ?.Count == 0 false.
				if (!GuidHelper.IsNullOrEmpty(instanceClasseMetierPeriodeInstanceId))
				{
					//On commence par la recherche de l'instance de départ issue d'une classe métier

					// Recherche d'une instance Nuple sans manipulation => Dans ce cas on va chercher à récupérer directement l'instance Nuple
					// en base de données
					if (NoeudRules.ObtenirListeManipulations(noeudClasse)?.Count == 0 && noeudClasse is NoeudInstanceNuple)
					{
						// The nuple is read at the process date, and the read is skipped if that
						// date could not be found.
						BusinessResult<DateTime> dateMvt = InstanceClasseMetierRules.ObtenirDateAPrendreEnComptePourProcessus(FournisseurPeriode, this.Contexte);
						instance.Merge(dateMvt);
						if (instance.IsSuccess)
							instance.MergeAll(FournisseurParametrage
								.ObtenirInstanceNuple(instanceClasseMetierPeriodeInstanceId.Value, noeudClasse.Id, dateMvt.Value, this.Contexte));
					}
				}
			}

			//Si on n'a pas encore l'instance recherchée, dans ce cas on a sans doute affaire à un chemin formule compilée donc on vas parser la formule
			if (instance.IsSuccess && instance.Value == null)
			{
				// The fallback runs whenever no error was raised and no instance was found,
				// including when one of the earlier branches came back empty.
				BusinessResult<List<InstanceClasseMetier>> result = ObtenirListeInstancesClasseMetierParFormuleCompilee(noeudClasse,
					instanceClasseMetierPeriodeInstanceOrigineId);
				instance.Merge(result);


				if (instance.IsSuccess)
				{
					// Only a class node with a non-zero PeriodeRelative sets the flag, and the
					// traversal then skips ObtenirInstancePrecedente for such nodes.
					if (noeudClasse is NoeudInstanceClasseMetier noeudClasseMetier)
						estPeriodeRelative = noeudClasseMetier.PeriodeRelative != 0;
					// When the formula returns several instances, the first is kept. For example,
					// 3 results keep the first and add a warning with the count 3, while 0 results
					// leave the instance null with no warning.
					instance.Value = result.Value.FirstOrDefault();
					if (result.Value.Count > 1)
						instance.AddWarning(BusinessErrorKindsApplicationParametree.CriterePasAssezDiscriminent,
						                    ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.Parseur.CriterePasAssezDiscriminent,
						                                                            instance.Value.CodeClasse, result.Value.Count));
				}
			}

			return instance;
		}

		/// <summary>
		/// Walks every node of the stack, including the head, starting from instanceEnCours. A
		/// class relation moves to the related instance, a non-class relation ends with a nuple
		/// read, and a class node with a period offset moves to an earlier instance. The data is
		/// then read on the instance reached.
		/// </summary>
		private BusinessResult<DonneeValorisee> ParcourirPileCompilationPourObtenirDonneeValorisee(InstanceClasseMetier instanceEnCours,
		                                                                                           List<NoeudInstanceClasseOuNuple> pileCompilation,
		                                                                                           Guid donneeId,
		                                                                                           bool instanceEnCoursEstPeriodeRelative,
		                                                                                           Guid? instanceClasseMetierPeriodeInstanceOrigineId)
		{
			BusinessResult<DonneeValorisee> res = new BusinessResult<DonneeValorisee>();
			// No start instance means no data and no error.
			if (instanceEnCours == null)
				return res;

			foreach (NoeudInstanceClasseOuNuple noeud in pileCompilation)
			{
				if (noeud is NoeudInstanceClasseOuNupleParRelation noeudRelation)
				{
					if(noeudRelation.NoeudRelation is NoeudRelationClasseMetier noeudRelationClasseMetier)
					{
						// Each class relation is followed from the current instance's
						// period-instance id, so relations chain: A to B, then B to C.
						BusinessResult<InstanceClasseMetier> result = ObtenirInstancePourRelation(instanceEnCours.InstanceClasseMetierPeriodeInstanceId,
						                                                                          instanceClasseMetierPeriodeInstanceOrigineId,
						                                                                          NoeudRules.ObtenirListeManipulations(noeudRelation),
						                                                                          noeudRelationClasseMetier);

						res.Merge(result);
						// The current instance is replaced before the success check. After a
						// failure, the loop breaks and the final read is skipped because res is no
						// longer successful.
						instanceEnCours = result.Value;
						if (!res.IsSuccess)
							break;

						//Boucle d'arret s'il n'y a plus d'instance
						if (result.Value == null)
							break;
					}
					else
					{
						// Any relation that is not a class relation is read as a nuple relation.
						// It returns at once, skipping the remaining nodes and the final read on
						// instanceEnCours.
						res.MergeAll(ObtenirValeurNupleAsDonneeValorisee(instanceEnCours, noeudRelation, donneeId, instanceClasseMetierPeriodeInstanceOrigineId));

						return res;
					}
				}
				else if (noeud is NoeudInstanceClasseMetier noeudInstanceClasseMetier)
				{
					//Si c'est une classe qui indique qu'on doit remonter dans le passé, c'est le cas si ce n'est pas une date relative
					if (noeudInstanceClasseMetier.PeriodeRelative != 0 && !instanceEnCoursEstPeriodeRelative)
					{
						// The shift applies only when the start instance was not already placed on
						// a relative period. For example, PeriodeRelative -1 moves from the
						// current instance to the one before it.
						BusinessResult<InstanceClasseMetier> result = ObtenirInstancePrecedente(instanceEnCours,
						                                                                        NoeudRules.ObtenirListeManipulations(noeudInstanceClasseMetier),
						                                                                        noeudInstanceClasseMetier.PeriodeRelative);
						res.Merge(result);
						instanceEnCours = result.Value;
						if (!res.IsSuccess)
							break;
						// An empty earlier period stops the walk, and the result stays successful
						// with no data.
						if (instanceEnCours == null)
							break;
					}
				}
			}

			if (res.IsSuccess && instanceEnCours != null)
			{
				// The final read asks for the calculated value (true), unlike the public
				// ObtenirValeursurInstance, which defaults to the raw value.
				res.MergeAll(ObtenirDonneeValoriseeSurInstance(instanceEnCours, donneeId, true));
			}

			return res;
		}

		/// <summary>
		/// Follows one class relation from an instance, keeps the first match, and then moves back
		/// in time when the relation carries a negative period offset.
		/// </summary>
		private BusinessResult<InstanceClasseMetier> ObtenirInstancePourRelation(Guid instanceEnCoursId,
		                                                                         Guid? instanceClasseMetierPeriodeInstanceOrigineId,
		                                                                         List<Noeud> listeManipulations,
		                                                                         NoeudRelationClasseMetier relationClasse)
		{
			BusinessResult<InstanceClasseMetier> res = new BusinessResult<InstanceClasseMetier>();
			BusinessResult<List<Guid>> result = ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourNoeudRelationClasseMetier(relationClasse,
				instanceEnCoursId, listeManipulations, instanceClasseMetierPeriodeInstanceOrigineId);
			res.Merge(result);
			// No related id gives a successful result with a null Value, which stops the caller's
			// traversal.
			if (res.IsSuccess && result.Value.Count > 0)
			{
				// The indexer requires the first related id to already be a key of
				// _listeInstancesEnCache.
				res.Value = _listeInstancesEnCache[result.Value.FirstOrDefault()];
				// Several matches keep the first and add a warning with the count. The ?. guards
				// the class code when the cached entry is null.
				if (result.Value.Count > 1)
					res.AddWarning(BusinessErrorKindsApplicationParametree.CriterePasAssezDiscriminent,
					               ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.Parseur.CriterePasAssezDiscriminent,
					                                                       res.Value?.CodeClasse, result.Value.Count));

				// Only negative offsets are applied here, so a positive PeriodeRelative on a
				// relation has no effect in this method.
				if (relationClasse.PeriodeRelative < 0)
				{
					// The earlier instance is merged in and replaces the one found through the
					// relation. For example, -2 goes two periods back from it.
					res.MergeAll(ObtenirInstancePrecedente(res.Value, listeManipulations, relationClasse.PeriodeRelative));
				}
			}

			return res;
		}

		/// <summary>
		/// Obtient l'identifiant de l'instanceClasseMetierPeriodeInstance pour le noeud de relation donné.
		/// </summary>
		/// <param name="noeudRelationClasseMetier">Le noeud correspondant à la relation.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceId">L'identifiant de l'instance à partir de laquelle rechercher l'autre instance.</param>
		/// <param name="listeManipulation"></param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId"></param>
		/// <returns>Un BusinessResult indiquant le succès de l'opération, suivi d'une liste de <see cref="System.Guid" />.</returns>
		public BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourNoeudRelationClasseMetier(
			NoeudRelationClasseMetier noeudRelationClasseMetier, Guid instanceClasseMetierPeriodeInstanceId, List<Noeud> listeManipulation,
			Guid? instanceClasseMetierPeriodeInstanceOrigineId)
		{
			// Value starts as an empty list, so the early return for an unknown filtered relation
			// gives an empty, successful list.
			BusinessResult<List<Guid>> res = new BusinessResult<List<Guid>> {Value = new List<Guid>()};
			// Three cases: a direct relation gives children, a filtered direct relation gives
			// children then a filter, and an inverse relation gives parents.
			if (!noeudRelationClasseMetier.EstRelationInverse)
			{
				//On cherche les instances à l'aval de l'instance donnée
				if (!noeudRelationClasseMetier.EstRelationFiltree)
				{
					res.MergeAll(ObtenirListeInstanceClasseMetierPeriodeInstanceEnfantId(instanceClasseMetierPeriodeInstanceId, noeudRelationClasseMetier.Id, listeManipulation,
					                                                                     instanceClasseMetierPeriodeInstanceOrigineId));
				}
				else
				{
					//On récupère les stats de la relation
					BusinessResult<DefinitionClasse> instancePorteuse = _fournisseurParametrage.ObtenirDefinitionClasse(
						noeudRelationClasseMetier.InstancePorteuseAbsolue.Id, Contexte);
					// The definition of the carrier class is needed to find the filtered
					// relation's settings, so a failed load ends the method.
					res.Merge(instancePorteuse);
					if (!res.IsSuccess)
						return res;
					// The filtered relation is matched by id on the carrier class, and no match
					// returns the empty list set at the start.
					RelationClasseMetierFiltreePourUtilisation relationClasseMetierFiltreePourUtilisationTrouvee =
						instancePorteuse.Value.ListeRelationClasseMetierFiltree.FirstOrDefault(r => GuidHelper.IsEqual(r.Id, noeudRelationClasseMetier.Id));
					if (relationClasseMetierFiltreePourUtilisationTrouvee == null)
						return res;
					// The children are first gathered through the underlying unfiltered relation.
					// The filtering formula is applied to them afterwards.
					res.MergeAll(ObtenirListeInstanceClasseMetierPeriodeInstanceEnfantId(instanceClasseMetierPeriodeInstanceId,
					                                                                     relationClasseMetierFiltreePourUtilisationTrouvee.RelationNonFiltreeId,
					                                                                     listeManipulation, instanceClasseMetierPeriodeInstanceOrigineId));
					if (!res.IsSuccess)
						return res;
					// The ids are turned into instances so the filtering formula can evaluate
					// them.
					BusinessResult<List<InstanceClasseMetier>> instances = ObtenirListeInstanceClasseMetier(res.Value);
					res.Merge(instances);
					if (!res.IsSuccess)
						return res;
					//On récupère les instances associées à la formule de filtrage
					if (!instances.Value.IsNullOrEmpty())
					{
						// The filter is evaluated with the origin id, which is the same origin
						// used for the rest of the navigation.
						BusinessResult<List<InstanceClasseMetier>> instancesFiltrees = FiltrerListeInstances(instances.Value,
						                                                                                     relationClasseMetierFiltreePourUtilisationTrouvee
							                                                                     .FormuleFiltrage, instanceClasseMetierPeriodeInstanceOrigineId);
						res.Merge(instancesFiltrees);
						if (!res.IsSuccess)
							return res;
						// The filtered instances are turned back into ids. If there were no
						// instances to filter, res.Value keeps the ids from the unfiltered call.
						res.Value = instancesFiltrees.Value.Select(i => i.InstanceClasseMetierPeriodeInstanceId).ToList();
					}
				}
			}
			else
			{
				res.MergeAll(ObtenirListeInstanceClasseMetierPeriodeInstanceParentId(instanceClasseMetierPeriodeInstanceId, noeudRelationClasseMetier.Id, listeManipulation,
				                                                                     instanceClasseMetierPeriodeInstanceOrigineId));
			}

			return res;
		}

		/// <summary>
		/// Obtient la liste des instances classe métier enfant d'une instance suivant la relation donnée.
		/// </summary>
		/// <param name="instanceClasseMetierPeriodeInstanceId">L'identifiant de l'instance d'origine.</param>
		/// <param name="relationId">L'identifiant de la relation à explorer.</param>
		/// <returns>Un BusinessResult indiquant le succès de l'opération, suivi d'une liste d'InstanceClasseMetier.</returns>
		/// <seealso cref="InstanceClasseMetier" />
		/// <seealso cref="Guid" />
		/// <seealso cref="List{T}" />
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierEnfant(Guid instanceClasseMetierPeriodeInstanceId, Guid relationId, List<Noeud> listeManipulation)
		{
			BusinessResult<List<InstanceClasseMetier>> res = new BusinessResult<List<InstanceClasseMetier>>();
			// No origin id is passed, so the children are looked up from the given instance and
			// relation alone.
			BusinessResult<List<Guid>> result = ObtenirListeInstanceClasseMetierPeriodeInstanceEnfantId(instanceClasseMetierPeriodeInstanceId, relationId, listeManipulation, null);
			res.Merge(result);

			if (res.IsSuccess)
				res.MergeAll(ObtenirListeInstanceClasseMetier(result.Value));

			return res;
		}

		/// <summary>
		/// Reads one data item from the nuple line selected on the current instance through the
		/// given nuple relation. Any missing link gives a successful result with no Value.
		/// </summary>
		private BusinessResult<DonneeValorisee> ObtenirValeurNupleAsDonneeValorisee(InstanceClasseMetier instanceEnCours,
		                                                                            NoeudInstanceClasseOuNupleParRelation noeudRelation,
		                                                                            Guid donneeId,
		                                                                            Guid? instanceClasseMetierOrigineId)
		{
			BusinessResult<DonneeValorisee> res = new BusinessResult<DonneeValorisee>();
			// Both a nuple relation and a selection dictionary on the instance are required, or
			// nothing is read.
			if (noeudRelation.NoeudRelation is NoeudRelationNuple noeudRelationNuple && instanceEnCours.InstanceRelationNuples != null)
			{
				// When the relation has no entry, TryGetValue leaves instanceNupleSelectionnee
				// null, which the next check handles.
				instanceEnCours.InstanceRelationNuples.TryGetValue(noeudRelationNuple.Id, out InstanceRelationNuple instanceNupleSelectionnee);
				if (instanceNupleSelectionnee != null && !GuidHelper.IsNullOrEmpty(instanceNupleSelectionnee.LigneNupleId))
				{
					// The date comes from the instance itself, unlike the process-wide date used
					// when the head node is a nuple.
					BusinessResult<DateTime> dateMvt = InstanceClasseMetierRules.ObtenirDateAPrendreEnCompte(instanceEnCours, _fournisseurParametrage, this.Contexte);
					res.Merge(dateMvt);
					if (!res.IsSuccess)
						return res;

					BusinessResult<List<InstanceNuple>> listeNuple = ObtenirListeInstanceNuple(noeudRelation.Id, dateMvt.Value, true,
					                                                                           NoeudRules.ObtenirListeManipulations(noeudRelation),
					                                                                           instanceClasseMetierOrigineId);
					res.Merge(listeNuple);
					if (!res.IsSuccess)
						return res;

					// The selected line is found among the nuples valid at that date by comparing
					// its id with LigneNupleId.
					InstanceNuple instanceNuple = listeNuple.Value.FirstOrDefault(icn => GuidHelper.IsEqual(instanceNupleSelectionnee.LigneNupleId.Value, icn.Id));
					// The first valued data whose definition id equals donneeId is returned, or
					// null when the line has none.
					if (instanceNuple != null)
						res.Value = instanceNuple.DonneesValorisees.FirstOrDefault(x => x.DonneeDefinitionId.Equals(donneeId));
				}
			}

			return res;
		}

		public bool EstInstancePresenteEnCache(Guid instanceClasseMetierPeriodeInstanceId)
		{
			// Only tests for the key, so an entry stored with a null instance still counts as
			// present.
			return _listeInstancesEnCache.ContainsKey(instanceClasseMetierPeriodeInstanceId);
		}

		public InstanceClasseMetier ObtenirInstanceClasseMetierDepuisCache(Guid instanceClasseMetierPeriodeInstanceId)
		{
			InstanceClasseMetier instance = null;
			// TryGetValue leaves instance null when the id is absent, so a missing id returns null
			// instead of throwing.
			_listeInstancesEnCache.TryGetValue(instanceClasseMetierPeriodeInstanceId, out instance);
			return instance;
		}

		/// <summary>
		/// Returns the cached instances for the given ids in input order and skips the ids that are
		/// not cached. For example, ids a, b and c with b missing give a and c.
		/// </summary>
		private List<InstanceClasseMetier> ObtenirListeInstanceClasseMetierDepuisCache(IEnumerable<Guid> listeInstanceClasseMetierPeriodeInstanceId)
		{
			List<InstanceClasseMetier> res = new List<InstanceClasseMetier>();
			// An empty id list or an empty cache returns an empty list without looking anything
			// up.
			if (!listeInstanceClasseMetierPeriodeInstanceId.IsNullOrEmpty() && !_listeInstancesEnCache.IsNullOrEmpty())
			{
				foreach (Guid instanceClasseMetierPeriodeInstanceId in listeInstanceClasseMetierPeriodeInstanceId)
				{
					InstanceClasseMetier instance = ObtenirInstanceClasseMetierDepuisCache(instanceClasseMetierPeriodeInstanceId);
					if (instance != null)
						res.Add(instance);
				}
			}

			return res;
		}
	}
}
