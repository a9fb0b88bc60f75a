using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	public static class InstanceClasseMetierRules
	{
		/// <summary>
		/// Creates the instance and its child tree without running initialisation formulas; the new
		/// instance is recorded in instancesClassesAjoutees under its period instance id before the
		/// tree is built, so children created below it follow it in that dictionary.
		/// </summary>
		public static BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstanceSansInitValeur(Guid classeId, EnumProfondeurChargement profondeurChargement, FournisseurValeursBase fournisseur,
			Dictionary<Guid, InstanceClasseMetier> instancesClassesAjoutees, ICollection<InstanceRelationClasseMetier> listeRelationAjoutees, ContextePourFormuleOuValeur contexte, bool verifierAutorisation = true)
		{
			BusinessResult<InstanceClasseMetier> result = InitialiserNouvelleInstanceSansInitValeur(classeId, fournisseur, contexte, verifierAutorisation);
			if (result.IsSuccessAndNotNull)
			{
				if (instancesClassesAjoutees != null)
				{
					instancesClassesAjoutees.AddDistinct(result.Value.InstanceClasseMetierPeriodeInstanceId, result.Value);
				}
				result.Merge(InitialiserGrappeSansInitValeur(result.Value, profondeurChargement, fournisseur, instancesClassesAjoutees, listeRelationAjoutees, contexte, verifierAutorisation));
			}
			return result;
		}

		/// <summary>
		/// Returns a result with no value, but still a success, when creation is not authorised;
		/// callers check IsSuccessAndNotNull rather than IsSuccess.
		/// </summary>
		private static BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstanceSansInitValeur(Guid classeId, FournisseurValeursBase fournisseur, ContextePourFormuleOuValeur contexte, bool verifierAutorisation = true)
		{
			BusinessResult<InstanceClasseMetier> result = new BusinessResult<InstanceClasseMetier>();

			if (verifierAutorisation)
			{
				BusinessResult<bool> resultatFrige = EstInstanciationAutorisee(classeId, fournisseur);
				result.Merge(resultatFrige);
				// A refused authorisation stops creation without adding any error.
				if (!result.IsSuccess || !resultatFrige.Value)
				{
					return result;
				}
			}

			BusinessResult<DefinitionClasse> definitionClasse = fournisseur.FournisseurParametrage.ObtenirDefinitionClasse(classeId, contexte);
			result.Merge(definitionClasse);
			if (!result.IsSuccess)
			{ return result; }

			InstanceClasseMetier instance;
			// Id and InstanceClasseMetierPeriodeInstanceId are two separate new GUIDs: relations
			// between instances use Id, while collections and formulas use the period instance id.
			instance = new InstanceClasseMetier
			{
				ClasseId = classeId,
				CodeClasse = definitionClasse.Value.ClasseMetier.CodeClasse,
				Perimetre = definitionClasse.Value.ClasseMetier.Perimetre,
				Id = Guid.NewGuid(),
				InstanceClasseMetierPeriodeInstanceId = Guid.NewGuid(),
				EstSingleton = definitionClasse.Value.ClasseMetier.EstSingleton,
				EstMappee = definitionClasse.Value.ClasseMetier.TypeClasseMappage != null,
				DonneesValorisees = new List<DonneeValorisee>(),
				InstancesFilles = new Dictionary<Guid, List<InstanceClasseMetier>>(),
				InstanceRelationNuples = new Dictionary<Guid, InstanceRelationNuple>(),
			};

			BusinessResult<PeriodePourUtilisation> periode = fournisseur.FournisseurPeriode.ObtenirPeriodeInstanceEnCours(definitionClasse.Value.ClasseMetier.Periodicite);
			result.Merge(periode);
			if (!result.IsSuccess)
			{ return result; }
			// A class with no current period leaves PeriodeInstanceId unset.
			if (periode.Value != null)
			{
				instance.PeriodeInstanceId = periode.Value.PeriodeInstanceId;
			}

			InitialiserListeDonneeValoriseeSurInstance(instance, definitionClasse.Value.ListeDonnee, definitionClasse.Value.ClasseMetier.EstEtalon);
			DonneeValoriseeRules.RenseignerDonneesValoriseesVirtuelles(instance, periode.Value);
			// Every n-uple relation of the class gets an empty entry, so the initialisation
			// formulas can find it by relation id.
			if (!EnumerableHelper.IsNullOrEmpty(definitionClasse.Value.ListeRelationNuple))
			{
				foreach (RelationNuplePourUtilisation relation in definitionClasse.Value.ListeRelationNuple)
				{
					InstanceRelationNuple instanceRelationNuple = new InstanceRelationNuple
					{
						InstanceClasseMetierPeriodeInstanceId = instance.InstanceClasseMetierPeriodeInstanceId,
						RelationNupleId = relation.Id,
						LigneNupleId = null,
					};
					instance.InstanceRelationNuples.Add(relation.Id, instanceRelationNuple);
				}
			}
			result.Value = instance;
			return result;
		}

		/// <summary>
		/// Méthode permettant de créer une nouvelle instance d'une classe métier et de l'ajouter au fournisseur de valeur.
		/// </summary>
		/// <param name="classeMetierId">identifaint unique de la classe métier à instancier</param>
		/// <param name="profondeurInitialisation">Profondeur souhaitée dans l'instanciation des classes liées</param>
		/// <param name="instancesClassesAjoutees">Liste des instance de classe métier qui ont été ajouté lors de l'opération</param>
		/// <param name="fournisseurValeur">Instance concrête du fournisseur de valeur utilisé</param>
		/// <returns>Instance de la classe métier nouvellement créée - Les erreurs survenues pendant l'opération</returns>
		public static BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstance(Guid classeMetierId, EnumProfondeurChargement profondeurInitialisation, Dictionary<Guid, InstanceClasseMetier> instancesClassesAjoutees,
			ICollection<InstanceRelationClasseMetier> listeRelationAjoutee, FournisseurValeursBase fournisseurValeur, bool verifierAutorisation = true)
		{
			// The order matters: the tree is built first, then the root is added to the provider,
			// and only then are the formulas evaluated, because they read values through the
			// provider.
			BusinessResult<InstanceClasseMetier> result = InitialiserNouvelleInstanceSansInitValeur(classeMetierId, profondeurInitialisation, fournisseurValeur, instancesClassesAjoutees, listeRelationAjoutee, fournisseurValeur.Contexte, verifierAutorisation);
			
			if (result.IsSuccessAndNotNull)
			{
				result.Merge(fournisseurValeur.AjouterInstance(result.Value));

				if (result.IsSuccess)
				{
					result.Merge(RenseignerToutesValeurInitialisationRecursif(result.Value, fournisseurValeur));
				}
			}
			return result;
		}

		/// <summary>
		/// Méthode permettant de créer une nouvelle instance d'une classe métier et de l'ajouter au fournisseur de valeur.
		/// Cette méthode est appelée par les services de parsing pour des classes de rang 0 stockées directement dans le FournisseurValeurs
		/// </summary>
		/// <param name="classeMetierId">identifaint unique de la classe métier à instancier</param>
		/// <param name="fournisseurValeur">Instance concrête du fournisseur de valeur utilisé</param>
		/// <returns>Instance de la classe métier nouvellement créée - Les erreurs survenues pendant l'opération</returns>
		public static BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstance(Guid classeMetierId, FournisseurValeursBase fournisseurValeur)
		{
			return InitialiserNouvelleInstance(classeMetierId, EnumProfondeurChargement.Tous, null, null, fournisseurValeur);
		}

		/// <summary>
		/// Méthode permettant de créer une nouvelle instance d'une classe métier et de l'ajouter au fournisseur de valeur.
		/// Cette méthode est appelée par les services de parsing pour des classes stockées directement dans le FournisseurValeurs
		/// </summary>
		/// <param name="classeMetierId">identifiant unique de la classe métier à instancier</param>
		/// <param name="instancesClassesAjoutees">Liste des instances de classe métier qui ont été ajoutées lors de l'opération</param>
		/// <param name="fournisseurValeur">Instance concrête du fournisseur de valeur utilisé</param>
		/// <returns>Instance de la classe métier nouvellement créée - Les erreurs survenues pendant l'opération</returns>
		public static BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstance(Guid classeMetierId,
			Dictionary<Guid, InstanceClasseMetier> instancesClassesAjoutees, ICollection<InstanceRelationClasseMetier> listeRelationAjoutee,
			FournisseurValeursBase fournisseurValeur, bool verifierAutorisation = true)
		{
			return InitialiserNouvelleInstance(classeMetierId, EnumProfondeurChargement.Tous, instancesClassesAjoutees, listeRelationAjoutee, fournisseurValeur, verifierAutorisation);
		}

		/// <summary>
		/// Méthode permettant de créer une nouvelle instance d'une classe métier en partant d'un élément paramètrable.
		/// </summary>
		/// <param name="classeAInstancier">Elément paramètrable représentant la classe métier à instancier</param>
		/// <param name="fournisseur">Instance concrète du fournisseur de valeur utilisé</param>
		/// <returns>Instance de la classe métier nouvellement créée - Les erreurs survenues pendant l'opération</returns>
		public static BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstance(ElementParametrable classeAInstancier, FournisseurValeursBase fournisseur)
		{
			BusinessResult<InstanceClasseMetier> resultat = new BusinessResult<InstanceClasseMetier>();
			BusinessResult<Guid?> identifiant = fournisseur.FournisseurParametrage.ObtenirClasseMetierId(classeAInstancier, fournisseur.Contexte);
			resultat.Merge(identifiant);
			// An unknown class id returns without error and without a value.
			if (!resultat.IsSuccess || identifiant.Value.IsNullOrEmpty())
			{
				return resultat;
			}
			resultat.MergeAll(InitialiserNouvelleInstance(identifiant.Value.Value, fournisseur));
			return resultat;
		}

		/// <summary>
		/// Cette méthode appelée récursivement, renseigne les valeurs d'initialisation d'une instance de classe métier
		/// puis de chacune de ses instances filles.
		/// </summary>
		public static BusinessResult RenseignerToutesValeurInitialisationRecursif(InstanceClasseMetier instanceClasseMetier, FournisseurValeursBase fournisseurValeur)
		{
			BusinessResult resultat = new();
			if (instanceClasseMetier == null || instanceClasseMetier.DonneesValorisees == null)
			{
				return resultat;
			}

			// A parent's values are initialised before its children, so a child formula can read
			// values already set on the parent.
			resultat.Merge(RenseignerToutesValeurInitialisation(ref instanceClasseMetier, fournisseurValeur));

			// Si il y a des enfants qui sont déjà dans l'instance on déroule récursivement le pémouel
			if (resultat.IsSuccess && !instanceClasseMetier.InstancesFilles.IsNullOrEmpty())
				foreach (var listeFille in instanceClasseMetier.InstancesFilles)
				{
					if (!listeFille.Value.IsNullOrEmpty())
					{
						foreach (var instanceFille in listeFille.Value)
						{
							resultat.Merge(RenseignerToutesValeurInitialisationRecursif(instanceFille, fournisseurValeur));

							if (!resultat.IsSuccess)
							{
								break;
							}
						}
					}

					if (!resultat.IsSuccess)
					{
						break;
					}
				}

			return resultat;
		}

		/// <summary>
		/// Méthode appellée depuis la classe pour renseigner les valeurs d'initialisation pour une liste d'instance
		/// </summary>
		public static BusinessResult RenseignerToutesValeurInitialisation(IEnumerable<InstanceClasseMetier> listeInstance, FournisseurValeursBase fournisseurValeur)
		{
			BusinessResult result = new();
			if (!listeInstance.IsNullOrEmpty())
			{
				foreach (InstanceClasseMetier instance in listeInstance)
				{
					// A local copy is needed because the list element cannot be passed by ref.
					InstanceClasseMetier instanceAInit = instance;
					result.Merge(RenseignerToutesValeurInitialisation(ref instanceAInit, fournisseurValeur));
					if (!result.IsSuccess)
					{
						break;
					}
				}
			}
			return result;
		}

		private static BusinessResult RenseignerToutesValeurInitialisation(ref InstanceClasseMetier instanceClasseMetier, FournisseurValeursBase fournisseurValeur)
		{
			BusinessResult result = new();

			var dateAPrendreEnCompte = ObtenirDateAPrendreEnCompte(instanceClasseMetier, fournisseurValeur.FournisseurParametrage, fournisseurValeur.Contexte);
			result.Merge(dateAPrendreEnCompte);

			if (result.IsSuccess)
			{
				// Formulas are requested only for data that is neither calculated nor virtual,
				// plus every n-uple relation id present.
				var listeFormuleInit = fournisseurValeur.FournisseurParametrage.ObtenirListeFormule(instanceClasseMetier.ClasseId, instanceClasseMetier.DonneesValorisees.Where(dv => !dv.EstCalculee && !dv.EstVirtuelle).Select(dv => dv.DonneeDefinitionId)
					.Concat(instanceClasseMetier.InstanceRelationNuples.Select(n => n.Key)), EnumTypeFormule.InitialisationSaisie, dateAPrendreEnCompte.Value, fournisseurValeur.Contexte);
				result.Merge(listeFormuleInit);

				if (result.IsSuccess)
				{
					foreach (ParametrageDonnee parametrage in listeFormuleInit.Value.Where(p => p.FormuleInitialisation != null))
					{
						var valeurInit = FournisseurValeurRules.EvaluerFormule(parametrage.FormuleInitialisation, fournisseurValeur, instanceClasseMetier.InstanceClasseMetierPeriodeInstanceId, instanceClasseMetier.InstanceClasseMetierPeriodeInstanceId);
						result.Merge(valeurInit);
						if (!result.IsSuccess)
						{
							break;
						}
						// A formula id that matches no data is treated as an n-uple relation; a
						// missing entry is created, and a non-Guid result leaves LigneNupleId
						// null.
						var donneeValorisee = instanceClasseMetier.DonneesValorisees.FirstOrDefault(dv => dv.DonneeDefinitionId.IsEqual(parametrage.DonneeDefinitionId));
						if (donneeValorisee != null)
						{
							DonneeValoriseeRules.AffecterValeur(donneeValorisee, valeurInit.Value, EnumTypeValeur.ValeurSaisie);
						}
						else
						{
							if (!instanceClasseMetier.InstanceRelationNuples.TryGetValue(parametrage.DonneeDefinitionId, out var instanceRelationNuple))
							{
								instanceRelationNuple = new()
								{
									InstanceClasseMetierPeriodeInstanceId = instanceClasseMetier.InstanceClasseMetierPeriodeInstanceId,
									RelationNupleId = parametrage.DonneeDefinitionId
								};
								instanceClasseMetier.InstanceRelationNuples.Add(parametrage.DonneeDefinitionId, instanceRelationNuple);
							}
							instanceRelationNuple.LigneNupleId = valeurInit.Value as Guid?;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Méthode interne au rules pour indiquer les données non valorisé sur une instance de classe Métier.
		/// Par exemple, les données calculées qui ont été ajoutées sur la classe
		/// </summary>
		/// <param name="instanceClasseMetier">Instance de classe métier</param>
		private static BusinessResult InitialiserDonneeEtInstanceRelationNupleValoriseeManquantes(InstanceClasseMetier instanceClasseMetier, FournisseurValeursBase fournisseur, out List<DonneeValorisee> listeDonneeAAjouter, out List<InstanceRelationNuple> listeRelationNupleAAjouter)
		{
			BusinessResult result = new BusinessResult();
			listeDonneeAAjouter = new List<DonneeValorisee>();
			listeRelationNupleAAjouter = new List<InstanceRelationNuple>();
			// Adds the instance to the provider before evaluating formulas. Frozen instances are
			// registered but never completed.
			result.Merge(fournisseur.AjouterInstance(instanceClasseMetier));
			if (!result.IsSuccess || instanceClasseMetier.EstFigee)
			{
				return result;
			}

			BusinessResult<DefinitionClasse> definitionClasse = fournisseur.FournisseurParametrage.ObtenirDefinitionClasse(instanceClasseMetier.ClasseId, fournisseur.Contexte);
			result.Merge(definitionClasse);
			if (!result.IsSuccess)
			{ return result; }

			// Cherche les instances données de la définition qui ne sont pas déjà valorisée dans l'instance de classe métier
			List<DonneeDefinitionPourUtilisation> listeDonneeManquante = definitionClasse.Value.ListeDonnee.Where(ddpu => !ddpu.EstVirtuelle && !instanceClasseMetier.DonneesValorisees.Any(ddv => ddv.DonneeDefinitionId.IsEqual(ddpu.Id))).ToList();

			List<ParametrageDonnee> listeFormuleInit = new();
			if (!listeDonneeManquante.IsNullOrEmpty())
			{
				listeDonneeAAjouter.AddRange(InitialiserListeDonneeValoriseeSurInstance(instanceClasseMetier, listeDonneeManquante, definitionClasse.Value.ClasseMetier.EstEtalon));
				BusinessResult<DateTime> dateAPrendreEnCompte = ObtenirDateAPrendreEnCompte(instanceClasseMetier, fournisseur.FournisseurParametrage, fournisseur.Contexte);
				result.Merge(dateAPrendreEnCompte);
				if (!result.IsSuccess)
				{
					return result;
				}
				// Calculated data are left out because their value comes from calculation
				// formulas, not initialisation.
				BusinessResult<List<ParametrageDonnee>> listeFormule = fournisseur.FournisseurParametrage.ObtenirListeFormule(instanceClasseMetier.ClasseId, listeDonneeManquante.Where(ddpu => !ddpu.EstCalculee).Select(ddpu => ddpu.Id), EnumTypeFormule.InitialisationSaisie, dateAPrendreEnCompte.Value, fournisseur.Contexte);
				result.Merge(listeFormule);
				if (!result.IsSuccess)
				{
					return result;
				}
				listeFormuleInit.AddRange(listeFormule.Value);
				foreach (ParametrageDonnee formuleInit in listeFormuleInit.Where(p => p.FormuleInitialisation != null))
				{
					// The value is only applied to data created here, so existing values are never
					// overwritten.
					DonneeValorisee donAAjouter = listeDonneeAAjouter.FirstOrDefault(x => Guid.Equals(x.DonneeDefinitionId, formuleInit.DonneeDefinitionId));

					if (donAAjouter != null)
					{
						var uneValInit = FournisseurValeurRules.EvaluerFormule(formuleInit.FormuleInitialisation, fournisseur, instanceClasseMetier.InstanceClasseMetierPeriodeInstanceId, instanceClasseMetier.InstanceClasseMetierPeriodeInstanceId);
						result.Merge(uneValInit);

						if (!result.IsSuccess)
						{
							break;
						}
						DonneeValoriseeRules.AffecterValeur(donAAjouter, uneValInit.Value, EnumTypeValeur.ValeurSaisie);
					}
				}
			}
			if (result.IsSuccess)
			{
				// Relations that already exist are left untouched; only missing n-uple relations
				// are created, and they use the same formula list.
				result.Merge(InitialiserRelationNupleManquante(instanceClasseMetier, fournisseur, definitionClasse.Value, listeFormuleInit, out listeRelationNupleAAjouter));
			}

			return result;
		}

		private static BusinessResult InitialiserRelationNupleManquante(InstanceClasseMetier instanceClasseMetier, FournisseurValeursBase fournisseur,
			DefinitionClasse definition, List<ParametrageDonnee> listeFormuleInit, out List<InstanceRelationNuple> listeRelationNupleAAjouter)
		{
			BusinessResult result = new BusinessResult();
			listeRelationNupleAAjouter = new List<InstanceRelationNuple>();
			if (!instanceClasseMetier.EstFigee)
			{
				foreach (RelationNuplePourUtilisation relation in definition.ListeRelationNuple)
				{
					InstanceRelationNuple instanceRelationNuple = instanceClasseMetier.InstanceRelationNuples.FirstOrDefault(r => Guid.Equals(r.Key, relation.Id)).Value;
					if (instanceRelationNuple == null)
					{
						instanceRelationNuple = new InstanceRelationNuple
						{
							RelationNupleId = relation.Id,
							InstanceClasseMetierPeriodeInstanceId = instanceClasseMetier.InstanceClasseMetierPeriodeInstanceId,
							LigneNupleId = null,
						};
						ParametrageDonnee parametrage = listeFormuleInit.FirstOrDefault(p => p.DonneeDefinitionId.IsEqual(relation.Id));
						if (parametrage != null && parametrage.FormuleInitialisation != null)
						{
							var valeurInit = FournisseurValeurRules.EvaluerFormule(parametrage.FormuleInitialisation, fournisseur, instanceClasseMetier.InstanceClasseMetierPeriodeInstanceId, instanceClasseMetier.InstanceClasseMetierPeriodeInstanceId);
							result.Merge(valeurInit);
							if (!result.IsSuccess)
							{
								break;
							}
							instanceRelationNuple.LigneNupleId = valeurInit.Value as Guid?;
						}
						// Each new relation is added both to the instance and to the output list
						// that the caller saves.
						instanceClasseMetier.InstanceRelationNuples.Add(relation.Id, instanceRelationNuple);
						listeRelationNupleAAjouter.Add(instanceRelationNuple);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Cette méthode inspecte la définition de la classe métier sur une instance et va charger la décoration de classes métiers manquantes
		/// en essayant de profiter des instances déjà chargées dans une profondeur raisonnable
		/// </summary>
		private static BusinessResult<bool> InitialiserGrappe(InstanceClasseMetier instanceMere, EnumProfondeurChargement profondeurchargement, FournisseurValeursBase fournisseur,
			Dictionary<Guid, InstanceClasseMetier> instancesClassesAjoutees, ICollection<InstanceRelationClasseMetier> listeRelationAjoutees)
		{
			// Switches the provider context to the instance's past period when needed. The
			// returned flag tells the caller to restore the context.
			BusinessResult<bool> br = AdapterContexteAInstanceSiBesoin(instanceMere, fournisseur);
			if (!br.IsSuccess)
			{
				return br;
			}

			br.Merge(InitialiserGrappeSansInitValeur(instanceMere, profondeurchargement, fournisseur, instancesClassesAjoutees, listeRelationAjoutees, fournisseur.Contexte));

			if (br.IsSuccess)
			{
				// Ajouter au FournisseurValeur
				br.Merge(fournisseur.AjouterListeInstance(instancesClassesAjoutees.GetValues()));

				if (!br.IsSuccess)
				{ return br; }

				// Renseigner les valeurs d'initalisation pour instances ajoutées
				foreach (KeyValuePair<Guid, InstanceClasseMetier> kvpInstance in instancesClassesAjoutees)
				{
					var instanceAInit = kvpInstance.Value;
					br.Merge(RenseignerToutesValeurInitialisation(ref instanceAInit, fournisseur));

					if (!br.IsSuccess)
					{
						break;
					}
				}
			}
			return br;
		}

		/// <summary>
		/// Cette méthode inspecte la définition des classe métiers d'un liste d'instance et va charger la décoration des classes métiers manquantes
		/// en essayant de profiter des instances déjà chargées dans une profondeur raisonnable
		/// </summary>
		private static BusinessResult InitialiserGrappeListeInstance(IEnumerable<InstanceClasseMetier> listeInstance, EnumProfondeurChargement profondeurChargement, FournisseurValeursBase fournisseurValeur,
			ICollection<InstanceClasseMetier> listeInstanceAjoutees, ICollection<InstanceRelationClasseMetier> listeInstanceRelationAAjouter)
		{
			BusinessResult result = new BusinessResult();
			foreach (InstanceClasseMetier instance in listeInstance)
			{
				Dictionary<Guid, InstanceClasseMetier> dicInstanceClasseMetierAjoutees = new Dictionary<Guid, InstanceClasseMetier>();
				List<InstanceRelationClasseMetier> listeRelationAjoutee = new List<InstanceRelationClasseMetier>();
				// The disposing scope restores the memorised context only when
				// DoitRemettreContexte was set, that is, when the context was adapted for this
				// instance.
				using (FournisseurValeursBase.ContexteMemorisePourCompletionInstances contexteMemorise = fournisseurValeur.MemoriserContextePourCompletionInstances())
				{
					BusinessResult<bool> resInstance = InitialiserGrappe(instance, profondeurChargement, fournisseurValeur, dicInstanceClasseMetierAjoutees, listeRelationAjoutee);
					result.Merge(resInstance);
					if (!result.IsSuccess)
					{
						break;
					}
					contexteMemorise.DoitRemettreContexte = resInstance.Value;

					foreach (InstanceRelationClasseMetier instanceRelation in listeRelationAjoutee)
					{
						BusinessResult<InstanceClasseMetier> result1 = fournisseurValeur.ObtenirInstanceClasseMetierPourInstanceClasseMetierId(instanceRelation.InstanceClasseMetierParentId, false);
						result.Merge(result1);
						if (!result.IsSuccess)
						{
							break;
						}

						BusinessResult<InstanceClasseMetier> result2 = fournisseurValeur.ObtenirInstanceClasseMetierPourInstanceClasseMetierId(instanceRelation.InstanceClasseMetierEnfantId, false);
						result.Merge(result2);
						if (!result.IsSuccess)
						{
							break;
						}

						// Relations are registered by period instance id, while
						// InstanceRelationClasseMetier stores Id, hence the lookups of both ends.
						fournisseurValeur.AjouterRelationInstances(instanceRelation.RelationClasseMetierId, result1.Value.InstanceClasseMetierPeriodeInstanceId, result2.Value.InstanceClasseMetierPeriodeInstanceId);
					}
					if (!result.IsSuccess)
					{
						break;
					}
					// Additions are collected only after the whole instance succeeded, so a failed
					// instance contributes nothing to be saved.
					listeInstanceAjoutees.AddRange(dicInstanceClasseMetierAjoutees.GetValues());
					listeInstanceRelationAAjouter.AddRange(listeRelationAjoutee);
				}
			}
			return result;
		}

		/// <summary>
		/// Cette méthode inspecte la définition de la classe métier sur une instance et va charger la décoration de classes métiers manquantes
		/// en essayant de profiter des instances déjà chargées dans une profondeur raisonnable
		/// </summary>
		private static BusinessResult InitialiserGrappeSansInitValeur(InstanceClasseMetier instanceMere, EnumProfondeurChargement profondeurchargement, FournisseurValeursBase fournisseur,
					Dictionary<Guid, InstanceClasseMetier> instancesClassesAjoutees, ICollection<InstanceRelationClasseMetier> listeRelationAjoutees, ContextePourFormuleOuValeur contexte, bool verifierAutorisation = true)
		{
			BusinessResult result = new BusinessResult();

			BusinessResult<DefinitionClasse> brClasseMere = fournisseur.FournisseurParametrage.ObtenirDefinitionClasse(instanceMere.ClasseId, contexte);
			result.Merge(brClasseMere);
			if (!result.IsSuccess)
			{
				return result;
			}

			// On parcourt les relations entre classe métier de la classe métier
			foreach (RelationClasseMetierPourUtilisation uneRelation in brClasseMere.Value.ListeRelationClasseMetier)
			{
				// La liste des instances filles de la relation
				List<InstanceClasseMetier> listeFille;
				// Every relation of the definition gets an entry in InstancesFilles, even when it
				// is empty.
				if (!instanceMere.InstancesFilles.TryGetValue(uneRelation.Id, out listeFille))
				{
					listeFille = new List<InstanceClasseMetier>();
					instanceMere.InstancesFilles.Add(uneRelation.Id, listeFille);
				}

				// Toujours rien ou simplement le premier niveau
				if (profondeurchargement != EnumProfondeurChargement.Aucun)
				{
					if (profondeurchargement == EnumProfondeurChargement.Profondeur1)
					{
						profondeurchargement = EnumProfondeurChargement.Aucun;
					}
					BusinessResult<DefinitionClasse> classeFilleBr = fournisseur.FournisseurParametrage.ObtenirDefinitionClasse(uneRelation.ClasseMetierEnfantId, false, contexte);
					result.Merge(classeFilleBr);
					if (!result.IsSuccess)
					{ break; }
					// An unknown child class is skipped without error.
					if (classeFilleBr.Value != null)
					{
						result.Merge(InstancierClassesMetierManquantsAuBoutDeRelationUnitaire(instanceMere, listeFille, profondeurchargement, uneRelation, classeFilleBr, fournisseur, instancesClassesAjoutees, listeRelationAjoutees, contexte, verifierAutorisation));

						if (!result.IsSuccess)
						{
							break;
						}
					}
				}
			}

			return result;
		}

		private static BusinessResult InstancierClassesMetierManquantsAuBoutDeRelationUnitaire(InstanceClasseMetier instanceMere, List<InstanceClasseMetier> listeFille, EnumProfondeurChargement profondeurchargement,
			RelationClasseMetierPourUtilisation uneRelation, BusinessResult<DefinitionClasse> classeFilleBr, FournisseurValeursBase fournisseur,
			Dictionary<Guid, InstanceClasseMetier> instancesClassesAjoutees, ICollection<InstanceRelationClasseMetier> listeRelationAjoutees, ContextePourFormuleOuValeur contexte, bool verifierAutorisation = true)
		{
			BusinessResult result = new BusinessResult();

			// On crée la classe enfant si cardinalité unitaire, pas d'enfant connu et chargement confirmé
			if (EstInstanceManquantOuBoutDeRelationUnitaire(listeFille, profondeurchargement, uneRelation, classeFilleBr, contexte))
			{
				BusinessResult<InstanceClasseMetier> br = InitialiserNouvelleInstanceSansInitValeur(uneRelation.ClasseMetierEnfantId, profondeurchargement, fournisseur, instancesClassesAjoutees, listeRelationAjoutees, contexte, verifierAutorisation);
				result.Merge(br);
				if (result.IsSuccess)
				{
					AjouteNouvelleInstanceAvecSesRelations(instanceMere, br, listeFille, uneRelation, listeRelationAjoutees);
				}
			}
			else // Sinon on regarde au niveau en dessous
			{
				foreach (InstanceClasseMetier instanceFille in listeFille)
				{
					result.Merge(InitialiserGrappeSansInitValeur(instanceFille, profondeurchargement, fournisseur, instancesClassesAjoutees, listeRelationAjoutees, contexte, verifierAutorisation));
					if (!result.IsSuccess)
					{
						break;
					}
				}
			}

			return result;
		}

		private static bool EstInstanceManquantOuBoutDeRelationUnitaire(List<InstanceClasseMetier> listeFille, EnumProfondeurChargement profondeurchargement, RelationClasseMetierPourUtilisation uneRelation,
			BusinessResult<DefinitionClasse> classeFilleBr, ContextePourFormuleOuValeur contexte)
		{
			if (listeFille.Count == 0 && profondeurchargement != EnumProfondeurChargement.Aucun && uneRelation.CardinaliteEnfant == EnumCardinalite.Unitaire && classeFilleBr.Value.ClasseMetier.TypeClasseMappage == null)
			{
				return ContexteSuffisant(contexte, classeFilleBr.Value.ClasseMetier.Periodicite);
			}
			return false;
		}

		private static void AjouteNouvelleInstanceAvecSesRelations(InstanceClasseMetier instanceMere, BusinessResult<InstanceClasseMetier> nouvelleFilleBr, List<InstanceClasseMetier> listeFille,
			RelationClasseMetierPourUtilisation uneRelation, ICollection<InstanceRelationClasseMetier> listeRelationAjoutees)
		{
			if (nouvelleFilleBr.Value != null)
			{
				listeFille.Add(nouvelleFilleBr.Value);
				if (listeRelationAjoutees != null)
				{
					// The relation is recorded for saving only when the caller passes a collection
					// to receive it.
					listeRelationAjoutees.Add(new InstanceRelationClasseMetier
					{
						Id = Guid.NewGuid(),
						RelationClasseMetierId = uneRelation.Id,
						InstanceClasseMetierParentId = instanceMere.Id,
						InstanceClasseMetierEnfantId = nouvelleFilleBr.Value.Id,
					});
				}
			}
		}

		private static List<DonneeValorisee> InitialiserListeDonneeValoriseeSurInstance(InstanceClasseMetier instance, IEnumerable<DonneeDefinitionPourUtilisation> listeDonnee, bool estClasseEtalon)
		{
			List<DonneeValorisee> lstDonneeValorisee = new List<DonneeValorisee>();
			foreach (DonneeDefinitionPourUtilisation uneDon in listeDonnee)
			{
				DonneeValorisee uneDonneeAAjouter;
				// Rich-text data get their own type, with fresh ids for the entered long text and
				// the frozen long text.
				if (uneDon.TypeDonnee != EnumTypeDonnee.TextEnrichi)
				{
					uneDonneeAAjouter = new DonneeValorisee
					{
						CodeDonnee = uneDon.CodeMetier,
						DonneeDefinitionId = uneDon.Id,
						EstCalculee = uneDon.EstCalculee,
						TypeDonnee = uneDon.TypeDonnee,
						EstUnique = uneDon.EstUnique,
						EstForcable = uneDon.EstForcable,
						EstVirtuelle = uneDon.EstVirtuelle,
					};
				}
				else
				{
					uneDonneeAAjouter = new DonneeValoriseeTexteEnrichi
					{
						CodeDonnee = uneDon.CodeMetier,
						DonneeDefinitionId = uneDon.Id,
						EstCalculee = uneDon.EstCalculee,
						TypeDonnee = uneDon.TypeDonnee,
						EstUnique = uneDon.EstUnique,
						EstForcable = uneDon.EstForcable,
						EstVirtuelle = uneDon.EstVirtuelle,
						ValeurTexteLongSaisieId = Guid.NewGuid(),
						ValeurTexteLongFigeId = Guid.NewGuid()
					};
				}

				if (uneDonneeAAjouter.TypeDonnee == EnumTypeDonnee.Bool && !uneDonneeAAjouter.EstCalculee)
				{
					// Calculée au premier GET, nécessaire de l'avoir ici sur l'instance pour la décoration de classe métier
					if (!estClasseEtalon)
					{
						// Sauf pour les classes Etalon où il ne doit pas y avoir de valeur pour permettre d'afficher en dur dans l'UI
						DonneeValoriseeRules.AffecterValeur(uneDonneeAAjouter, false, EnumTypeValeur.ValeurSaisie);
					}
				}

				instance.DonneesValorisees.Add(uneDonneeAAjouter);
				lstDonneeValorisee.Add(uneDonneeAAjouter);
			}
			return lstDonneeValorisee;
		}

		/// <summary>
		/// Indique si les valeurs du contexte contiennent des valeurs suffisantes pour créer une classe métier selon la périodicitée
		/// </summary>
		/// <param name="contexteTravail">Contexte</param>
		/// <param name="periodicite">Périodicité</param>
		/// <returns>Contexte suffisant</returns>
		public static bool ContexteSuffisant(ContextePourFormuleOuValeur contexteTravail, EnumTypeDateApplication periodicite)
		{
			// Only fiscal-exercise and monthly classes require an exercise of rank 0 in the
			// context; every other periodicity is always sufficient.
			return !(periodicite == EnumTypeDateApplication.ExerciceFiscal || periodicite == EnumTypeDateApplication.Mois)
			|| !contexteTravail.DicoRangExercice.TryGetExerciceId(0).IsNullOrEmpty();
		}

		public static GenericEqualityComparer<InstanceClasseMetier> ObtenirComparateurInstanceClasseMetier()
		{
			// Two instances are equal when they share the same period instance id, whatever their
			// Id.
			return new GenericEqualityComparer<InstanceClasseMetier>((i1, i2) => i1.InstanceClasseMetierPeriodeInstanceId.IsEqual(i2.InstanceClasseMetierPeriodeInstanceId));
		}

		public static GenericEqualityComparer<InstanceRelationClasseMetier> ObtenirComparateurInstanceRelationClasseMetier()
		{
			return new GenericEqualityComparer<InstanceRelationClasseMetier>((r1, r2) => r1.RelationClasseMetierId.IsEqual(r2.RelationClasseMetierId) && r1.InstanceClasseMetierEnfantId.IsEqual(r2.InstanceClasseMetierEnfantId) && r1.InstanceClasseMetierParentId.IsEqual(r2.InstanceClasseMetierParentId));
		}

		public static GenericEqualityComparer<RelationInstances> ObtenirComparateurRelationInstances()
		{
			return new GenericEqualityComparer<RelationInstances>((ri1, ri2) => ri1.ParentPeriodeInstanceId.IsEqual(ri2.ParentPeriodeInstanceId) && ri1.EnfantPeriodeInstanceId.IsEqual(ri2.EnfantPeriodeInstanceId));
		}

		/// <summary>
		/// Comparaison entre instances en comparant les valeurs des données valorisées déclarées comme "unique".
		/// Retourne une liste de <see cref="Tuple{T1,T2}"/> contenant les instances en double.
		/// </summary>
		/// <param name="listeInstances">La liste des instances à traiter</param>
		/// <param name="listeRelationNupleIdCleAVerifier">la liste des identifiants de colonne unique sur une NUPLE</param>
		/// <param name="arreterAuPremierDoublon">Doit-on arrêter le traitement au premier doublon ou parcourir l'ensemble de la liste? </param>
		public static List<Tuple<InstanceClasseMetier, InstanceClasseMetier>> ObtenirListeDoublonInstanceAbsoluDansListe(IEnumerable<InstanceClasseMetier> listeInstances, IEnumerable<Guid> listeRelationNupleIdCleAVerifier, bool arreterAuPremierDoublon)
		{
			List<Tuple<InstanceClasseMetier, InstanceClasseMetier>> listeInstanceDoublon = new();
			// The unique data ids are gathered from all instances, so a key that is present on
			// only one side still takes part in the comparison.
			if (listeInstances == null || listeInstances.Count() < 2)
			{
				return listeInstanceDoublon;
			}

			//comparaison des données valorisées déclarées comme "unique" et des données des c lés des nuples
			HashSet<Guid> listeIdDonneesCleAbsolues = new();
			listeInstances.ForEach(x => x.DonneesValorisees.Where(dv => dv.EstUnique).ForEach(du => listeIdDonneesCleAbsolues.Add(du.DonneeDefinitionId)));
			listeIdDonneesCleAbsolues.AddRange(listeRelationNupleIdCleAVerifier);

			return ObtenirListeDoublonInstanceDansListeSelonCle(listeInstances, listeIdDonneesCleAbsolues, arreterAuPremierDoublon);
		}

		/// <summary>
		/// Retourne une liste de <see cref="Tuple{T1,T2}"/> contenant les instances en double lorsque la classe est un <see cref="ClasseMetier.EstSingleton"/>.
		/// </summary>
		/// <param name="listeInstances">La liste des instances à traiter</param>
		/// <param name="arreterAuPremierDoublon">Doit-on arrêter le traitement au premier doublon ou parcourir l'ensemble de la liste? </param>
		public static List<Tuple<InstanceClasseMetier, InstanceClasseMetier>> ObtenirListeDoublonInstanceSingletonDansListe(IEnumerable<InstanceClasseMetier> listeInstances, bool arreterAuPremierDoublon)
		{
			List<Tuple<InstanceClasseMetier, InstanceClasseMetier>> listeInstanceDoublon = new();
			if (listeInstances == null || !listeInstances.HasMoreOneElement())
			{
				return listeInstanceDoublon;
			}

			// Equality also needs the first instance to be a singleton; two non-singleton
			// instances of the same class are never duplicates.
			var comparateurInstanceSingleton = new GenericEqualityComparer<InstanceClasseMetier>((i1, i2) => i1.ClasseId.Equals(i2.ClasseId) && i1.EstSingleton);

			List<InstanceClasseMetier> instancesVerifiees = new();
			foreach (var instance in listeInstances)
			{
				foreach (var instanceAVerifier in instancesVerifiees)
				{
					if (comparateurInstanceSingleton.Equals(instance, instanceAVerifier))
					{
						listeInstanceDoublon.Add(new(instance, instanceAVerifier));
						if (arreterAuPremierDoublon) { return listeInstanceDoublon; }
						// Dans le cas où la liste doit être parcourue en entier, bien continuer la boucle avec les instances de la liste déjà vérifiées
					}
				}
				instancesVerifiees.Add(instance);
			}
			return listeInstanceDoublon;
		}

		/// <summary>
		/// Retourne une liste de <see cref="Tuple{T1,T2}"/> contenant les instances en double selon leur clé selon une liste d'id de données valorisées.
		/// </summary>
		/// <param name="listeInstances">La liste des instances à traiter</param>
		/// <param name="listeIdDonneesCleAVerifier">La liste des identifiant de données à comparer pour vérifier les doublons</param>
		/// <param name="arreterAuPremierDoublon">Doit-on arrêter le traitement au premier doublon ou parcourir l'ensemble de la liste? </param>
		public static List<Tuple<InstanceClasseMetier, InstanceClasseMetier>> ObtenirListeDoublonInstanceDansListeSelonCle(IEnumerable<InstanceClasseMetier> listeInstances, IEnumerable<Guid> listeIdDonneesCleAVerifier, bool arreterAuPremierDoublon)
		{
			List<Tuple<InstanceClasseMetier, InstanceClasseMetier>> listeInstanceDoublon = new();
			// Without keys, nothing is a duplicate.
			if (listeInstances == null || !listeInstances.HasMoreOneElement() || listeIdDonneesCleAVerifier.IsNullOrEmpty())
			{
				return listeInstanceDoublon;
			}

			//comparaison des données valorisées pour détecter les doublons
			GenericEqualityComparer<InstanceClasseMetier> comparateurDonneesValoriseesAbs = new GenericEqualityComparer<InstanceClasseMetier>((i1, i2) =>
			{
				// Instances of different classes are never duplicates.
				if (!i1.ClasseId.Equals(i2.ClasseId))
				{
					return false;
				}
				var isDonneeRencontre = false;
				foreach (Guid unGuidCle in listeIdDonneesCleAVerifier)
				{
					var dv1 = i1.DonneesValorisees.FirstOrDefault(dv => dv.DonneeDefinitionId.Equals(unGuidCle));
					var dv2 = i2.DonneesValorisees.FirstOrDefault(dv => dv.DonneeDefinitionId.Equals(unGuidCle));

					//s'il s'agit d'une donnée valorisée
					if (dv1 != null || dv2 != null)
					{
						// A key missing on one side compares as a null value, so one side's value
						// against nothing counts as a difference.
						isDonneeRencontre = true;
						//On compare les valeurs des propriétés, s'ils sont différents on sort tout de suite de la méthode
						if (!object.Equals(DonneeValoriseeRules.ObtenirValeur(dv1), DonneeValoriseeRules.ObtenirValeur(dv2)))
						{
							return false;
						}
					}
					else
					{
						//sinon on tente de comparer les données de la nuple
						var ir1 = i1.InstanceRelationNuples.FirstOrDefault(ir => ir.Key.Equals(unGuidCle)).Value;
						var ir2 = i2.InstanceRelationNuples.FirstOrDefault(ir => ir.Key.Equals(unGuidCle)).Value;
						if (ir1 != null || ir2 != null)
						{
							isDonneeRencontre = true;
							if (!Guid.Equals(ir1?.LigneNupleId, ir2?.LigneNupleId))
							{
								return false;
							}
						}
					}
				}
				// When none of the keys exist on either instance, they are not treated as
				// duplicates.
				return isDonneeRencontre;
			});

			List<InstanceClasseMetier> instancesVerifiees = new();
			foreach (var instance in listeInstances)
			{
				foreach (var instanceAVerifier in instancesVerifiees)
				{
					if (comparateurDonneesValoriseesAbs.Equals(instance, instanceAVerifier))
					{
						// Pairs are (current, earlier). With 3 equal instances, every pair is
						// reported: (B,A), (C,A), (C,B).
						listeInstanceDoublon.Add(new(instance, instanceAVerifier));
						if (arreterAuPremierDoublon) { return listeInstanceDoublon; }
						// Dans le cas où la liste doit être parcourue en entier, bien continuer la boucle avec les instances de la liste déjà vérifiées
					}
				}
				instancesVerifiees.Add(instance);
			}
			return listeInstanceDoublon;
		}

		/// <summary>
		/// Comparaison entre instances en comparant l'unicité respective de chacune.
		/// Retourne une liste de <see cref="Tuple{T1,T2}"/> contenant les instances en double.
		/// </summary>
		/// <param name="listeInstances">La liste des instances à traiter</param>
		/// <param name="arreterAuPremierDoublon">Doit-on arrêter le traitement au premier doublon ou parcourir l'ensemble de la liste? </param>
		public static List<Tuple<InstanceClasseMetier, InstanceClasseMetier>> ObtenirListeDoublonInstanceDansListeSelonUnicite(IEnumerable<InstanceClasseMetier> listeInstances, bool arreterAuPremierDoublon)
		{
			List<Tuple<InstanceClasseMetier, InstanceClasseMetier>> listeInstanceDoublon = new();
			if (listeInstances == null || listeInstances.Count() < 2)
			{
				return listeInstanceDoublon;
			}

			//uniquement des instances uniques donc tous sont doublons deux à deux
			List<InstanceClasseMetier> instancesVerifiees = new();
			foreach (var instance in listeInstances)
			{
				foreach (var instanceAVerifier in instancesVerifiees)
				{
					listeInstanceDoublon.Add(new(instance, instanceAVerifier));
					if (arreterAuPremierDoublon) { return listeInstanceDoublon; }
					// Dans le cas où la liste doit être parcourue en entier, bien continuer la boucle avec les instances de la liste déjà vérifiées
				}
				instancesVerifiees.Add(instance);
			}
			return listeInstanceDoublon;
		}

		public static bool EstInstanceSupprimable(InstanceClasseMetier instance, List<InstanceClasseMetier> listeInstance, Dictionary<int, ExerciceContexte> dicoRangExercice)
		{
			// The reference date is the end of the exercise with the highest rank key. The
			// dictionary must not be empty, otherwise Max throws.
			DateTime dtExercicePrecedent = dicoRangExercice[dicoRangExercice.Keys.Max()].DateFin;
			// Removable only if no instance in the list shares the same period instance id and the
			// instance has no period, or its period ends on or before that reference date.
			return !listeInstance.Where(i => i.InstanceClasseMetierPeriodeInstanceId.IsEqual(instance.InstanceClasseMetierPeriodeInstanceId)).Any() &&
				(instance.PeriodeInstanceId.IsNullOrEmpty() || ObtenirDatePeriode(instance, EnumDonneesVirtuelles.DateFinPeriode).IsLessThanOrEqualTo(dtExercicePrecedent));
		}

		public static void ReconstituerGrappe(Dictionary<Guid, InstanceClasseMetier> instancesCompletes)
		{
			// ToList copies the entries first, because the child lists are modified during the
			// loop.
			foreach (KeyValuePair<Guid, List<InstanceClasseMetier>> dicInstance in instancesCompletes.SelectMany(icm => icm.Value.InstancesFilles).ToList())
			{
				if (dicInstance.Value != null)
				{
					// Each child is replaced by the instance with the same period instance id from
					// the dictionary; ids that are absent are dropped.
					List<Guid> reference = dicInstance.Value.Select(icm => icm.InstanceClasseMetierPeriodeInstanceId).ToList();
					dicInstance.Value.Clear();
					dicInstance.Value.AddRange(instancesCompletes.GetValues(reference));
				}
			}
		}

		public static Dictionary<Guid, InstanceClasseMetier> ObtenirListeAPlat(InstanceClasseMetier source)
		{
			return ObtenirListeAPlat(new List<InstanceClasseMetier> { source });
		}

		public static Dictionary<Guid, InstanceClasseMetier> ObtenirListeAPlat(IEnumerable<InstanceClasseMetier> source)
		{
			Dictionary<Guid, InstanceClasseMetier> instancesCompletes = new();
			ObtenirListeAPlat(source, ref instancesCompletes);
			return instancesCompletes;
		}

		private static void ObtenirListeAPlat(IEnumerable<InstanceClasseMetier> source, ref Dictionary<Guid, InstanceClasseMetier> instancesCompletes)
		{
			foreach (InstanceClasseMetier unInstance in source)
			{
				// The dictionary stops cycles and shared children: every period instance id is
				// visited at most once.
				if (!instancesCompletes.ContainsKey(unInstance.InstanceClasseMetierPeriodeInstanceId))
				{
					instancesCompletes.Add(unInstance.InstanceClasseMetierPeriodeInstanceId, unInstance);
					ObtenirListeAPlat(unInstance.InstancesFilles.SelectMany(s => s.Value), ref instancesCompletes);
				}
			}
		}

		public static BusinessResult<EnumTypeDateApplication> ObtenirPeriodiciteClasse(Guid classeMetierId, FournisseurParametrageBase fournisseurParametrage, ContextePourFormuleOuValeur contexte)
		{
			BusinessResult<EnumTypeDateApplication> resultat = new BusinessResult<EnumTypeDateApplication>();
			BusinessResult<DefinitionClasse> definitionClasse = fournisseurParametrage.ObtenirDefinitionClasse(classeMetierId, contexte);
			resultat.Merge(definitionClasse);
			if (resultat.IsSuccess && definitionClasse.Value != null)
			{
				resultat.Value = definitionClasse.Value.ClasseMetier.Periodicite;
			}

			return resultat;
		}

		public static BusinessResult<Dictionary<EnumTypeDateApplication, List<Guid>>> ObtenirDicoPeriodiciteListeClasse(IEnumerable<Guid> listeClasseMetierId, FournisseurParametrageBase fournisseurParametrage, ContextePourFormuleOuValeur contexte)
		{
			BusinessResult<Dictionary<EnumTypeDateApplication, List<Guid>>> resultat = new BusinessResult<Dictionary<EnumTypeDateApplication, List<Guid>>>() { Value = new Dictionary<EnumTypeDateApplication, List<Guid>>() };
			foreach (Guid idClasseMetier in listeClasseMetierId)
			{
				BusinessResult<EnumTypeDateApplication> periodiciteClasse = ObtenirPeriodiciteClasse(idClasseMetier, fournisseurParametrage, contexte);
				resultat.Merge(periodiciteClasse);
				if (!resultat.IsSuccess)
				{
					break;
				}
				// GetValue is expected to create the list for a periodicity that is seen for the
				// first time.
				resultat.Value.GetValue(periodiciteClasse.Value).Add(idClasseMetier);
			}
			return resultat;
		}

		public static BusinessResult<DateTime> ObtenirDateAPrendreEnCompte(InstanceClasseMetier icm, FournisseurParametrageBase fournisseurParametrage, ContextePourFormuleOuValeur contexte)
		{
			BusinessResult<DateTime> resultat = new BusinessResult<DateTime>();
			BusinessResult<DefinitionClasse> definitionClasse = fournisseurParametrage.ObtenirDefinitionClasse(icm.ClasseId, contexte);
			resultat.Merge(definitionClasse);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}
			// Standard ("etalon") classes always use today's date, whatever the instance period.
			if (definitionClasse.Value.ClasseMetier.EstEtalon)
			{
				resultat.Value = DateTime.Today;
				return resultat;
			}
			EnumTypeDateApplication periodicite = definitionClasse.Value.ClasseMetier.Periodicite;
			DateTime? valPeriodeDebut = ObtenirDatePeriode(icm, EnumDonneesVirtuelles.DateDebutPeriode);
			DateTime? valPeriodeFin = ObtenirDatePeriode(icm, EnumDonneesVirtuelles.DateFinPeriode);
			resultat.MergeAll(ObtenirDateAPrendreEnCompte(valPeriodeDebut, valPeriodeFin, periodicite, contexte));
			return resultat;
		}

		/// <summary>
		/// retourne la date de début ou de fin de période de l'instance selon la valeur EnumDonneesVirtuelles.PeriodeXXX
		/// </summary>
		/// <param name="periode">EnumDonneesVirtuelles.DateDebutPeriode ou EnumDonneesVirtuelles.DateFinPeriode</param>
		public static DateTime? ObtenirDatePeriode(InstanceClasseMetier icm, EnumDonneesVirtuelles periode)
		{
			return icm.ObtenirValeurNullablePourDonneeVirtuelle<DateTime>(periode.GetResourceId());
		}

		public static BusinessResult<DateTime> ObtenirDateAPrendreEnComptePourProcessus(FournisseurPeriodeBase fournisseurPeriode, ContextePourFormuleOuValeur contexte)
		{
			BusinessResult<DateTime> resultat = new BusinessResult<DateTime>();
			BusinessResult<PeriodePourUtilisation> resultatPeriode = fournisseurPeriode.ObtenirPeriodeInstanceEnCours(contexte.Periodicite);
			resultat.Merge(resultatPeriode);
			if (resultat.IsSuccess)
			{
				// The current period must not be null, otherwise reading its dates throws.
				resultat.MergeAll(ObtenirDateAPrendreEnCompte(resultatPeriode.Value.DateDebut, resultatPeriode.Value.DateFin, contexte.Periodicite, contexte));
			}
			return resultat;
		}

		/// <summary>
		/// Picks the date used to choose formulas valid at a given time. Monthly uses the start,
		/// then the end, then the context start; exercises use the end, then the context end; year
		/// uses the end, then 31 December of the millesime (e.g. millesime 2023 gives 31/12/2023);
		/// permanent uses DateTime.MinValue.
		/// </summary>
		public static BusinessResult<DateTime> ObtenirDateAPrendreEnCompte(DateTime? dateDebut, DateTime? dateFin, EnumTypeDateApplication periodicite, ContextePourFormuleOuValeur contexte)
		{
			BusinessResult<DateTime> resultat = new();
			var dateAPrendre = new DateTime?();

			switch (periodicite)
			{
				case EnumTypeDateApplication.Mois:
					if (dateDebut.HasValue)
					{
						dateAPrendre = dateDebut;
					}
					else
					{
						dateAPrendre = dateFin;
					}
					if (!dateAPrendre.HasValue)
					{
						dateAPrendre = contexte.DateDebutPeriode;
					}
					break;

				case EnumTypeDateApplication.ExerciceFiscal:
				case EnumTypeDateApplication.ExerciceSocial:
					if (dateFin.HasValue)
					{
						dateAPrendre = dateFin;
					}
					else
					{
						dateAPrendre = contexte.DateFinPeriode;
					}
					break;

				case EnumTypeDateApplication.Annee:
					if (dateFin.HasValue)
					{
						dateAPrendre = dateFin;
					}
					else
					{
						dateAPrendre = new DateTime(contexte.Millesime, 12, 31);
					}
					break;

				case EnumTypeDateApplication.Permanente:
					dateAPrendre = DateTime.MinValue;
					break;
			}

			if (dateAPrendre != null && dateAPrendre.HasValue)
			{
				resultat.Value = dateAPrendre.Value;
			}
			else
			{
				// Any periodicity not handled by the switch, or a month with no date at all, ends
				// here as an error rather than a default date.
				resultat.AddError(-1, string.Concat(periodicite.GetResourceString(), " - ", "La date à prendre en compte n'a pas pu être déterminée"));
			}

			return resultat;
		}

		public static BusinessResult<List<InstanceClasseMetier>> FiltrerListeInstance(IEnumerable<InstanceClasseMetier> listeAFiltrer, Noeud expressionCriteres, FournisseurValeursBase fournisseur)
		{
			BusinessResult<List<InstanceClasseMetier>> br = new BusinessResult<List<InstanceClasseMetier>>();
			// The instances are registered with the provider first, because formula evaluation
			// looks them up by their period instance id.
			br.Merge(fournisseur.AjouterListeInstance(listeAFiltrer));
			if (br.IsSuccess)
			{
				br.MergeAll(FiltrerListeInstance(listeAFiltrer, expressionCriteres, i => i.InstanceClasseMetierPeriodeInstanceId, fournisseur));
			}
			return br;
		}

		public static BusinessResult<List<T>> FiltrerListeInstance<T>(IEnumerable<T> listeAFiltrer, Noeud expressionCriteres, Func<T, Guid> obtenirInstanceClasseMetierPeriodeInstanceId, FournisseurValeursBase fournisseur)
		{
			BusinessResult<List<T>> br = new BusinessResult<List<T>> { Value = new List<T>() };

			// Si l'expression est null, on renvoie la liste en entrée
			if (expressionCriteres == null)
			{
				br.Value.AddRange(listeAFiltrer);
			}
			else
			{
				foreach (T icm in listeAFiltrer)
				{
					BusinessResult<object> filtreIcm = FournisseurValeurRules.EvaluerFormule(expressionCriteres, fournisseur, obtenirInstanceClasseMetierPeriodeInstanceId.Invoke(icm), obtenirInstanceClasseMetierPeriodeInstanceId.Invoke(icm));
					br.Merge(filtreIcm);
					if (!br.IsSuccess)
					{
						break;
					}
					// Only a true result keeps the instance; false, null or any non-boolean result
					// that is still a bool? null drops it. A non-boolean value makes the cast
					// throw.
					if ((bool?)filtreIcm.Value == true)
					{
						br.Value.Add(icm);
					}
				}
			}
			return br;
		}

		public static List<InstanceClasseMetier> FiltrerListeInstanceClasseMetierPourDates(
			IEnumerable<InstanceClasseMetier> listeAFiltrer, EnumTypeDateApplication periodicite,
			DateTime dateDebutPeriode, DateTime dateFinPeriode, bool periodeEnglobante
		)
		{
			List<InstanceClasseMetier> listeResultat = new List<InstanceClasseMetier>();
			// Permanent instances have no period, so none are filtered out.
			if (periodicite == EnumTypeDateApplication.Permanente)
			{
				listeResultat.AddRange(listeAFiltrer);
			}
			else
			{
				foreach (InstanceClasseMetier icm in listeAFiltrer)
				{
					if (EstInstanceDansPeriode(icm, periodicite, dateDebutPeriode, dateFinPeriode, periodeEnglobante))
					{
						listeResultat.Add(icm);
					}
				}
			}
			return listeResultat;
		}

		/// <summary>
		/// Needs both virtual period dates on the instance; if either is missing, the result is
		/// always false.
		/// </summary>
		public static bool EstInstanceDansPeriode(
			InstanceClasseMetier instance, EnumTypeDateApplication periodicite,
			DateTime dateDebutPeriode, DateTime dateFinPeriode, bool periodeEnglobante
		)
		{
			bool estDansPeriode = false;

			// Les périodes sont en théorie alignées sur les périodes d'instance, mais pour les exercices par exemple on recoit un liste de période créée par Nhib avec des décalages
			var periodeInstanceDebut = ObtenirDatePeriode(instance, EnumDonneesVirtuelles.DateDebutPeriode);
			var periodeInstanceFin = ObtenirDatePeriode(instance, EnumDonneesVirtuelles.DateFinPeriode);
			if (periodeInstanceDebut != null && periodeInstanceFin != null)
			{
				// In enclosing mode the instance date must fall inside the requested range: its
				// start for months, its end for exercises. Other periodicities always give false.
				if (periodeEnglobante)
				{
					switch (periodicite)
					{
						case EnumTypeDateApplication.Mois:
							estDansPeriode = dateDebutPeriode.IsLessThanOrEqualTo((DateTime)periodeInstanceDebut) &&
								dateFinPeriode.IsGreaterThanOrEqualTo((DateTime)periodeInstanceDebut);
							break;
						case EnumTypeDateApplication.ExerciceFiscal:
						case EnumTypeDateApplication.ExerciceSocial:
							estDansPeriode = dateDebutPeriode.IsLessThanOrEqualTo((DateTime)periodeInstanceFin) &&
								dateFinPeriode.IsGreaterThanOrEqualTo((DateTime)periodeInstanceFin);
							break;
						default:
							break;
					}
				}
				else
				{
					// In the other mode the instance period must contain a reference date: the
					// requested start for months, the requested end for fiscal exercises. Social
					// exercises require exactly the same end date.
					switch (periodicite)
					{
						case EnumTypeDateApplication.Mois:
							estDansPeriode = periodeInstanceDebut.IsLessThanOrEqualTo(dateDebutPeriode) &&
								periodeInstanceFin.IsGreaterThanOrEqualTo(dateDebutPeriode);
							break;
						case EnumTypeDateApplication.ExerciceFiscal:
							estDansPeriode = periodeInstanceDebut.IsLessThanOrEqualTo(dateFinPeriode) &&
								periodeInstanceFin.IsGreaterThanOrEqualTo(dateFinPeriode);
							break;
						case EnumTypeDateApplication.ExerciceSocial:
							estDansPeriode = periodeInstanceFin.IsEqualTo(dateFinPeriode);
							break;
						default:
							break;
					}
				}
			}

			return estDansPeriode;
		}

		public static void TrierArborescenceInstances(List<InstanceClasseMetier> listeInstanceClasseMetier)
		{
			//Tri des instances de la racine
			listeInstanceClasseMetier.Sort((a, b) => a.InstanceClasseMetierPeriodeInstanceId.CompareTo(b.InstanceClasseMetierPeriodeInstanceId));

			//pour chaque instance, tri des éléments sous jacents
			for (int i = 0; i < listeInstanceClasseMetier.Count; i++)
			{
				listeInstanceClasseMetier[i].DonneesValorisees.Sort((a, b) => String.Compare(a.CodeDonnee, b.CodeDonnee, StringComparison.OrdinalIgnoreCase));

				//tri des deux dictionnaires
				listeInstanceClasseMetier[i].InstanceRelationNuples = new Dictionary<Guid, InstanceRelationNuple>(new SortedDictionary<Guid, InstanceRelationNuple>(listeInstanceClasseMetier[i].InstanceRelationNuples));
				listeInstanceClasseMetier[i].InstancesFilles = new Dictionary<Guid, List<InstanceClasseMetier>>(new SortedDictionary<Guid, List<InstanceClasseMetier>>(listeInstanceClasseMetier[i].InstancesFilles));

				//appel récursif avec le fils du dictionnaire
				foreach (KeyValuePair<Guid, List<InstanceClasseMetier>> entree in listeInstanceClasseMetier[i].InstancesFilles)
				{
					TrierArborescenceInstances(entree.Value);
				}
			}
		}

		public static IEnumerable<InstanceClasseMetier> OrdonnerListeInstance(IEnumerable<InstanceClasseMetier> source, IEnumerable<RelationClasseMetierTrieePourUtilisation> listeTri, FournisseurValeursBase fournisseur)
		{
			return OrdonnerListeInstance(source, i => i.InstanceClasseMetierPeriodeInstanceId, listeTri, fournisseur);
		}


		public static IEnumerable<T> OrdonnerListeInstance<T>(IEnumerable<T> source, Func<T, Guid> obtentionInstanceClasseMetierPeriodeInstanceId, IEnumerable<RelationClasseMetierTrieePourUtilisation> listeTri, FournisseurValeursBase fournisseur)
		{
			IEnumerable<T> listeOrdre = source;
			// Criteria are applied from the highest Ordre down, each with a fresh OrderBy; since
			// LINQ ordering is stable, the last applied (lowest Ordre) becomes the primary key.
			// Example: Ordre 1 and 2 give a sort on 2, then a stable re-sort on 1.
			foreach (RelationClasseMetierTrieePourUtilisation critereTri in listeTri.OrderByDescending(t => t.Ordre))
			{
				ComparateurInstance<T> comparateur = new ComparateurInstance<T>(critereTri.FormuleTri, obtentionInstanceClasseMetierPeriodeInstanceId, fournisseur);

				if (critereTri.SensTri == EnumSensTri.Ascendant)
				{
					// The ordering is deferred, so the formulas run only when the caller
					// enumerates the result, against the provider state at that moment.
					listeOrdre = listeOrdre.OrderBy(t => t, comparateur);
				}
				else
				{
					listeOrdre = listeOrdre.OrderByDescending(t => t, comparateur);
				}
			}

			return listeOrdre;
		}

		public static BusinessResult<IEnumerable<T>> OrdonnerListeInstance<T>(IEnumerable<T> source, Func<T, Guid> obtentionInstanceClasseMetierPeriodeInstanceId, Guid? instanceClasseMetierPeriodeInstanceOrigineId, Noeud critereDeTri, bool premierCritere, FournisseurValeursBase fournisseur)
		{
			BusinessResult<IEnumerable<T>> br = new BusinessResult<IEnumerable<T>> { Value = source };
			BusinessResult<EnumSensTri?> resultSensTri = EvaluerSensDuTri(instanceClasseMetierPeriodeInstanceOrigineId, critereDeTri, fournisseur);
			// An unrecognised direction only adds a warning, and the sort then falls back to
			// ascending.
			if (resultSensTri.Value == null)
			{
				resultSensTri.AddWarning(BusinessErrorKindsApplicationParametree.ErreurSyntaxe, string.Format(string.Format(ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessagesParseur.CritereTriIncorrect"), resultSensTri.Value, EnumSensTri.Ascendant)));
			}
			br.Merge(resultSensTri);

			ComparateurInstance<T> comparateur = new ComparateurInstance<T>((critereDeTri as NoeudBinaire)?.FilsGauche, obtentionInstanceClasseMetierPeriodeInstanceId, fournisseur);
			if (resultSensTri.Value == EnumSensTri.Ascendant || resultSensTri.Value == null)
			{
				// When premierCritere is false, the incoming value must already be an
				// IOrderedEnumerable from a previous call, otherwise the cast throws.
				br.Value = premierCritere ?
							 br.Value.OrderBy(t => t, comparateur) :
							 ((IOrderedEnumerable<T>)br.Value).ThenBy(t => t, comparateur);
			}
			else
			{
				br.Value = premierCritere ?
							 br.Value.OrderByDescending(t => t, comparateur) :
							 ((IOrderedEnumerable<T>)br.Value).ThenByDescending(t => t, comparateur);
			}
			return br;
		}

		public static BusinessResult<IEnumerable<T>> OrdonnerListeInstance<T>(IEnumerable<T> source, Func<T, Guid> obtentionInstanceClasseMetierPeriodeInstanceId, Guid? instanceClasseMetierPeriodeInstanceOrigineId, List<Noeud> criteresDeTris, FournisseurValeursBase fournisseur)
		{
			BusinessResult<IEnumerable<T>> br = new BusinessResult<IEnumerable<T>> { Value = source };

			if (criteresDeTris?.Count > 0)
			{
				// The first criterion starts the ordering and each later one is chained with
				// ThenBy, so the list order gives the priority.
				br.MergeAll(OrdonnerListeInstance(br.Value, obtentionInstanceClasseMetierPeriodeInstanceId, instanceClasseMetierPeriodeInstanceOrigineId, criteresDeTris.First(), true, fournisseur));
				if (br.IsSuccess)
				{
					foreach (Noeud unCritereDeTri in criteresDeTris.Skip(1))
					{
						br.MergeAll(OrdonnerListeInstance(br.Value, obtentionInstanceClasseMetierPeriodeInstanceId, instanceClasseMetierPeriodeInstanceOrigineId, unCritereDeTri, false, fournisseur));
						if (!br.IsSuccess)
						{
							break;
						}
					}
				}
			}
			return br;
		}

		private static BusinessResult<EnumSensTri?> EvaluerSensDuTri(Guid? instanceClasseMetierPeriodeInstanceOrigineId, Noeud critereDeTri, FournisseurValeursBase fournisseur)
		{
			BusinessResult<EnumSensTri?> br = new BusinessResult<EnumSensTri?> { Value = EnumSensTri.Ascendant };
			// Without a right child the direction stays ascending and no formula is evaluated.
			// With one, instanceClasseMetierPeriodeInstanceOrigineId must have a value, or .Value
			// throws.
			if ((critereDeTri as NoeudBinaire)?.FilsDroit != null)
			{
				BusinessResult<object> resultSensDuTri = FournisseurValeurRules.EvaluerFormule(((NoeudBinaire)critereDeTri).FilsDroit, fournisseur, instanceClasseMetierPeriodeInstanceOrigineId.Value, instanceClasseMetierPeriodeInstanceOrigineId);
				br.Merge(resultSensDuTri);
				if (br.IsSuccess)
				{
					br.MergeAll(FormulesRules.ConvertirSensDuTri((string)resultSensDuTri.Value));
				}
			}
			return br;
		}

		public static BusinessResult<List<Tuple<Guid, Guid, object>>> ObtenirListeValeurCalculee(InstanceClasseMetier icm, IEnumerable<Guid> listeDonneeCalculeeId, Guid? instanceClasseMetierPeriodeInstanceOrigineId, FournisseurValeursBase fournisseur, ContextePourFormuleOuValeur contexte, List<Tuple<Guid, Guid, Object>> listeValeursDejaCalculees)
		{
			BusinessResult<List<Tuple<Guid, Guid, object>>> br = new BusinessResult<List<Tuple<Guid, Guid, object>>>() { Value = new List<Tuple<Guid, Guid, object>>() };
			if (listeValeursDejaCalculees != null)
			{
				// Values already calculated for this instance are reused; only the remaining ids
				// are evaluated.
				br.Value.AddRange(listeValeursDejaCalculees.Where(x => x.Item1.IsEqual(icm.InstanceClasseMetierPeriodeInstanceId) && listeDonneeCalculeeId.Contains(x.Item2)));
			}

			if (br.IsSuccess)
			{
				List<Guid> listeIdDonneeCalculeeAFournir = listeDonneeCalculeeId.Except(br.Value.Select(x => x.Item2)).ToList();
				BusinessResult<DateTime> dateAPrendreEnCompte = ObtenirDateAPrendreEnCompte(icm, fournisseur.FournisseurParametrage, contexte);
				br.Merge(dateAPrendreEnCompte);
				if (br.IsSuccess)
				{
					BusinessResult<List<ParametrageDonnee>> brListeFormule = fournisseur.FournisseurParametrage.ObtenirListeFormule(icm.ClasseId, listeIdDonneeCalculeeAFournir, EnumTypeFormule.Calcul, dateAPrendreEnCompte.Value, contexte);
					br.Merge(brListeFormule);
					if (br.IsSuccess)
					{
						foreach (ParametrageDonnee uneDef in brListeFormule.Value)
						{
							BusinessResult<object> brEvaluation = FournisseurValeurRules.EvaluerFormule(uneDef.FormuleCalcul, fournisseur, icm.InstanceClasseMetierPeriodeInstanceId, instanceClasseMetierPeriodeInstanceOrigineId);
							br.Merge(brEvaluation);
							if (br.IsSuccess)
							{
								// The returned tuples hold the instance Id, while the shared cache
								// holds the period instance id, so the two lists do not use the
								// same first key.
								br.Value.Add(new(icm.Id, uneDef.DonneeDefinitionId, brEvaluation.Value));
								if (listeValeursDejaCalculees != null)
								{
									listeValeursDejaCalculees.Add(new(icm.InstanceClasseMetierPeriodeInstanceId, uneDef.DonneeDefinitionId, brEvaluation.Value));
								}
							}
						}
					}
				}
			}
			return br;
		}

		#region Adaptation du context à une instance

		private static BusinessResult<bool> AdapterContexteAInstanceSiBesoin(InstanceClasseMetier instance, FournisseurValeursBase fournisseur)
		{
			var resultatAdaptHisto = new BusinessResult<bool> { Value = false };
			BusinessResult<EnumTypeDateApplication> periodiciteClasseBR = ObtenirPeriodiciteClasse(instance.ClasseId, fournisseur.FournisseurParametrage, fournisseur.Contexte);
			resultatAdaptHisto.Merge(periodiciteClasseBR);
			// Permanent classes never change the context.
			if (!resultatAdaptHisto.IsSuccess || periodiciteClasseBR.Value.Equals(EnumTypeDateApplication.Permanente))
			{
				return resultatAdaptHisto;
			}

			BusinessResult<bool> resultEstDansPeriodeEnCours = EstInstanceDansPeriodeEnCours(instance, periodiciteClasseBR.Value, fournisseur);
			resultatAdaptHisto.Merge(resultEstDansPeriodeEnCours);
			if (!resultatAdaptHisto.IsSuccess)
			{
				return resultatAdaptHisto;
			}

			// pas la période en cours on est en historique donc on veut le contexte de l'instance
			if (!resultEstDansPeriodeEnCours.Value)
			{
				resultatAdaptHisto.MergeAll(AdapterContexteAInstance(instance, periodiciteClasseBR.Value, fournisseur));
			}

			return resultatAdaptHisto;
		}

		private static BusinessResult<bool> EstInstanceDansPeriodeEnCours(InstanceClasseMetier instance, EnumTypeDateApplication periodicite, FournisseurValeursBase fournisseur)
		{
			var res = new BusinessResult<bool> { Value = false };
			BusinessResult<PeriodePourUtilisation> infoPeriodesBR = fournisseur.FournisseurPeriode.ObtenirPeriodeInstanceEnCours(periodicite);
			res.Merge(infoPeriodesBR);
			if (!res.IsSuccess)
			{
				return res;
			}

			// The instance is current only when its period equals the current period of its
			// periodicity.
			res.Value = instance.PeriodeInstanceId.IsEqual(infoPeriodesBR.Value.PeriodeInstanceId);
			return res;
		}

		private static BusinessResult<bool> AdapterContexteAInstance(InstanceClasseMetier instance, EnumTypeDateApplication periodicite, FournisseurValeursBase fournisseur)
		{
			var resultat = new BusinessResult<bool>() { Value = false };

			BusinessResult<PeriodePourUtilisation> resultAdapteHisto = fournisseur.FournisseurPeriode.ObtenirPeriode(instance.PeriodeInstanceId, periodicite);
			resultat.Merge(resultAdapteHisto);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			if (resultAdapteHisto.Value != null)
			{
				if (resultAdapteHisto.Value.PeriodeInstanceId != null)
				{
					AdapterContexteAPeriode(resultAdapteHisto.Value, fournisseur);
					resultat.Value = true;
				}
			}

			return resultat;
		}

		private static void AdapterContexteAPeriode(PeriodePourUtilisation periode, FournisseurValeursBase fournisseur)
		{
			Dictionary<int, ExerciceContexte> dicoRangExercice = fournisseur.Contexte.DicoRangExercice;
			// Rank comes from the end date, or the start date when there is no end; rank 0 is
			// already the current exercise, so nothing is reordered.
			var rang = dicoRangExercice.TryGetRangPourDate(periode.DateFin ?? periode.DateDebut);
			if (rang != null && rang.Value != 0)
			{
				fournisseur.Contexte.DicoRangExercice = dicoRangExercice.ReOrdonnerDicoRangExercice((int)rang);
				fournisseur.Contexte.DicoRangPeriodeTravail = fournisseur.Contexte.DicoRangPeriodeTravail.ReOrdonnerDicoRangPeriodeTravail((int)rang);
			}

			if (periode.DateDebut != null || periode.DateFin != null)
			{
				// A missing bound takes the value of the other one. Calendar date and millesime
				// follow the end date, for example end 30/06/2022 gives millesime 2022.
				fournisseur.Contexte.DateDebutPeriode = periode.DateDebut ?? (DateTime)periode.DateFin;
				fournisseur.Contexte.DateFinPeriode = periode.DateFin ?? (DateTime)periode.DateDebut;
				fournisseur.Contexte.DateCalendaire = fournisseur.Contexte.DateFinPeriode;
				fournisseur.Contexte.Millesime = fournisseur.Contexte.DateFinPeriode.Year;
			}

			// The period provider gets the updated context so that later period lookups use the
			// past period.
			fournisseur.FournisseurPeriode.ModifierContext(fournisseur.Contexte);
		}

		#endregion Adaptation du context à une instance

		/// <summary>
		/// Orders instances by evaluating one formula per instance; a failed evaluation makes the
		/// pair compare equal, and a null result sorts after any non-null value, so nulls go last
		/// in ascending order and first in descending order.
		/// </summary>
		private class ComparateurInstance<T> : IComparer<T>
		{
			private readonly Noeud _noeudComparaison;
			private readonly FournisseurValeursBase _fournisseurValeur;
			private readonly Func<T, Guid> _obtentionInstanceClasseMetierPeriodeInstanceId;

			public ComparateurInstance(Noeud noeudComparaison, Func<T, Guid> obtentionInstanceClasseMetierPeriodeInstanceId, FournisseurValeursBase fournisseurValeur)
			{
				_noeudComparaison = noeudComparaison;
				_fournisseurValeur = fournisseurValeur;
				_obtentionInstanceClasseMetierPeriodeInstanceId = obtentionInstanceClasseMetierPeriodeInstanceId;
			}

			public int Compare(T x, T y)
			{
				BusinessResult<object> br1 = new BusinessResult<object>();
				BusinessResult<object> br2 = new BusinessResult<object>();
				if (x != null)
				{
					br1.MergeAll(FournisseurValeurRules.EvaluerFormule(_noeudComparaison, _fournisseurValeur, _obtentionInstanceClasseMetierPeriodeInstanceId.Invoke(x), _obtentionInstanceClasseMetierPeriodeInstanceId.Invoke(x)));
				}

				// The second instance is only evaluated when the first succeeded, which keeps a
				// failing formula from being evaluated twice per comparison.
				if (y != null && br1.IsSuccess)
				{
					br2.MergeAll(FournisseurValeurRules.EvaluerFormule(_noeudComparaison, _fournisseurValeur, _obtentionInstanceClasseMetierPeriodeInstanceId.Invoke(y), _obtentionInstanceClasseMetierPeriodeInstanceId.Invoke(y)));
				}

				if (br1.IsSuccess && br2.IsSuccess)
				{
					if (br1.Value == null && br2.Value == null)
					{
						return 0;
					}
					if (br1.Value == null)
					{
						return 1;
					}
					if (br2.Value == null)
					{
						return -1;
					}
					// Both values must implement IComparable and have compatible types; the
					// formula is evaluated again on every comparison, so a sort of n items
					// evaluates it about n log n times.
					return ((IComparable)br1.Value).CompareTo(br2.Value);
				}

				return 0;
			}
		}

		#region Contrôles

		public static BusinessResult<bool> EstInstanciationImpliciteAutorisee(Guid classeMetierId, FournisseurValeursBase fournisseur, int periodeAbsolue)
		{
			var resultat = new BusinessResult<bool>() { Value = false };

			// Implicit creation is only allowed for the current period (0) and for singleton
			// classes.
			if (periodeAbsolue != 0)
			{
				return resultat;
			}

			BusinessResult<DefinitionClasse> classeMBr = fournisseur.FournisseurParametrage.ObtenirDefinitionClasse(classeMetierId, fournisseur.Contexte);
			resultat.Merge(classeMBr);
			if (!resultat.IsSuccess)
			{ return resultat; }

			if (!classeMBr.Value.ClasseMetier.EstSingleton)
			{
				return resultat;
			}

			BusinessResult<ProcessusPourUtilisation> brProcessus = fournisseur.FournisseurParametrage.ObtenirProcessusPourClasse(classeMBr.Value.ClasseMetier.Id, fournisseur.Contexte);
			resultat.Merge(brProcessus);
			if (!resultat.IsSuccess)
			{ return resultat; }
			// When the process can freeze data, an inactive current period or a frozen process
			// blocks creation; without freezing, creation is always allowed.
			if (brProcessus.Value.EvenementFigeageDonnee != EnumEvenementFigeageDonnee.PasDeFigeage)
			{
				BusinessResult<PeriodePourUtilisation> brPeriode = fournisseur.FournisseurPeriode.ObtenirPeriodeInstanceEnCours(classeMBr.Value.ClasseMetier.Periodicite);
				resultat.Merge(brPeriode);
				if (!resultat.IsSuccess || (brPeriode.Value.EstActive == false))
				{
					return resultat;
				}

				BusinessResult<bool> estProcesFige = fournisseur.EstProcessusFige(brProcessus.Value.Id);
				resultat.Merge(estProcesFige);
				if (!resultat.IsSuccess)
				{ return resultat; }
				resultat.Value = !estProcesFige.Value;
			}
			else
			{
				resultat.Value = true;
			}

			return resultat;
		}

		public static BusinessResult<bool> EstInstanciationAutorisee(Guid classeMetierId, FournisseurValeursBase fournisseur)
		{
			var resultat = new BusinessResult<bool>() { Value = false };

			BusinessResult<DefinitionClasse> classeMBr = fournisseur.FournisseurParametrage.ObtenirDefinitionClasse(classeMetierId, fournisseur.Contexte);
			resultat.Merge(classeMBr);
			if (!resultat.IsSuccess)
			{ return resultat; }

			BusinessResult<ProcessusPourUtilisation> brProcessus = fournisseur.FournisseurParametrage.ObtenirProcessusPourClasse(classeMBr.Value.ClasseMetier.Id, fournisseur.Contexte);
			resultat.Merge(brProcessus);
			if (!resultat.IsSuccess)
			{ return resultat; }
			if (brProcessus.Value.EvenementFigeageDonnee != EnumEvenementFigeageDonnee.PasDeFigeage)
			{
				BusinessResult<PeriodePourUtilisation> brPeriode = fournisseur.FournisseurPeriode.ObtenirPeriodeInstanceEnCours(classeMBr.Value.ClasseMetier.Periodicite);
				resultat.Merge(brPeriode);
				if (!resultat.IsSuccess || (brPeriode.Value.EstActive == false))
				{
					return resultat;
				}

				BusinessResult<bool> estProcesFige = fournisseur.EstProcessusFige(brProcessus.Value.Id);
				resultat.Merge(estProcesFige);
				if (!resultat.IsSuccess)
				{ return resultat; }
				resultat.Value = !estProcesFige.Value;
			}
			else
			{
				resultat.Value = true;
			}

			return resultat;
		}

		#endregion Contrôles
		#region Dupliquer

		/// <summary>
		/// Duplique une instance de classe métier en une nouvelle instance de classes métiers avec un uid différent.
		/// </summary>
		/// <param name="instance">C'est l'instance à dupliquer</param>
		public static InstanceClasseMetier Dupliquer(this InstanceClasseMetier instance)
		{
			return instance.Dupliquer(new Dictionary<Guid, InstanceClasseMetier>());
		}

		/// <summary>
		/// Méthode interne permettant de dupliquer une instance
		/// </summary>
		private static InstanceClasseMetier Dupliquer(this InstanceClasseMetier instance, Dictionary<Guid, InstanceClasseMetier> instancesDupliquees)
		{
			// Instances already copied are reused, so a shared child is copied once and the copy
			// keeps the same ids.
			if (instancesDupliquees.TryGetValue(instance.InstanceClasseMetierPeriodeInstanceId, out InstanceClasseMetier cm))
				return cm;

			InstanceClasseMetier instanceDupliquee = instance.DupliquerInstanceSansFille();

			instanceDupliquee.InstancesFilles = instance.InstancesFilles.ToDictionary(kvp => kvp.Key
				, kvp => new List<InstanceClasseMetier>(kvp.Value.Select(i => i.Dupliquer(instancesDupliquees))));

			// The copy is registered only after its children are copied, so a cycle back to this
			// instance would recurse without end.
			instancesDupliquees.Add(instanceDupliquee.InstanceClasseMetierPeriodeInstanceId, instanceDupliquee);

			return instanceDupliquee;
		}

		/// <summary>
		/// Duplique une instance en partant de sa version en cache dans le fournisseur si elle existe
		/// </summary>
		/// <param name="instance">L'instance à dupliquer</param>
		/// <param name="fournisseur">Le fournisseur de valeur</param>
		public static InstanceClasseMetier Dupliquer(this InstanceClasseMetier instance, FournisseurValeursBase fournisseur)
		{
			InstanceClasseMetier instanceSource = null;
			if (instance != null)
			{
				// The cached version supplies data and n-uples, but the children always come from
				// the given instance; shared children are copied again, because there is no memo
				// here.
				instanceSource = fournisseur.ObtenirInstanceClasseMetierDepuisCache(instance.InstanceClasseMetierPeriodeInstanceId);
				if (instanceSource == null) instanceSource = instance;
				instanceSource = instanceSource.DupliquerInstanceSansFille();
				instanceSource.InstancesFilles = instance.InstancesFilles.ToDictionary(kvp => kvp.Key
					, kvp => new List<InstanceClasseMetier>(kvp.Value.Select(i => i.Dupliquer(fournisseur))));
			}
			return instanceSource;
		}

		private static InstanceClasseMetier DupliquerInstanceSansFille(this InstanceClasseMetier instance)
		{
			InstanceClasseMetier instanceDupliquee = new InstanceClasseMetier
			{
				ClasseId = instance.ClasseId,
				CodeClasse = instance.CodeClasse,
				EstFigee = instance.EstFigee,
				EstMappee = instance.EstMappee,
				EstSingleton = instance.EstSingleton,
				Id = instance.Id,
				InstanceClasseMetierPeriodeInstanceId = instance.InstanceClasseMetierPeriodeInstanceId,
				InstanceExterneId = instance.InstanceExterneId,
				Perimetre = instance.Perimetre,
				PeriodeInstanceId = instance.PeriodeInstanceId,
				DonneesValorisees = new List<DonneeValorisee>(instance.DonneesValorisees.Select(dv => dv.Clone() as DonneeValorisee)),
				InstanceRelationNuples = instance.InstanceRelationNuples.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Dupliquer())
			};
			return instanceDupliquee;
		}

		public static InstanceRelationNuple Dupliquer(this InstanceRelationNuple instanceRelationNuple)
		{
			return new InstanceRelationNuple
			{
				InstanceClasseMetierPeriodeInstanceId = instanceRelationNuple.InstanceClasseMetierPeriodeInstanceId,
				LigneNupleId = instanceRelationNuple.LigneNupleId,
				RelationNupleId = instanceRelationNuple.RelationNupleId
			};
		}
		public static RelationInstances Dupliquer(this RelationInstances source)
		{
			return new RelationInstances(source.ParentPeriodeInstanceId, source.EnfantPeriodeInstanceId);
		}

		public static PeriodePourUtilisation Dupliquer(this PeriodePourUtilisation source)
		{
			return new PeriodePourUtilisation
			{
				DateDebut = source.DateDebut,
				DateFin = source.DateFin,
				PeriodeInstanceId = source.PeriodeInstanceId,
				EstActive = source.EstActive,
			};
		}
		public static PeriodeInstances Dupliquer(this PeriodeInstances source)
		{
			return new PeriodeInstances
			{
				DateDebut = source.DateDebut,
				DateFin = source.DateFin,
				PeriodeInstanceId = source.PeriodeInstanceId,
				EstActive = source.EstActive,
				EstValorisee = source.EstValorisee,
				ListeIdPeriodiques = new(source.ListeIdPeriodiques.Select(id => id)),
			};
		}

		#endregion Dupliquer

		#region Chargement

		public static BusinessResult RenseignerListeInstanceClasseMetier(ICollection<InstanceClasseMetier> listeInstance, FournisseurValeursBase fournisseurValeur, EnumProfondeurChargement profondeurChargement, bool enregistrerNouveauxElements)
		{
			BusinessResult result = new();

			BusinessResult<List<InstanceClasseMetier>> resultat = RenseignerInformationParametrageListeInstance(listeInstance, fournisseurValeur);
			result.Merge(resultat);
			if (result.IsSuccess)
			{
				Dictionary<Guid, List<DonneeValorisee>> listeDonneeAAjouter = new();
				List<InstanceRelationNuple> listeRelationNupleAAjouter = new();
				List<InstanceClasseMetier> listeInstanceAjoutees = new();
				List<InstanceRelationClasseMetier> listeInstanceRelationAAjouter = new();
				// Mapped classes that are already initialised are not completed.
				foreach (InstanceClasseMetier uneInstance in resultat.Value.Where(i => !i.EstMappee || !i.EstClasseMappeeInitialisee))
				{
					result.Merge(InitialiserDonneeEtInstanceRelationNupleValoriseeManquantes(uneInstance, fournisseurValeur, out List<DonneeValorisee> donneeAAjouter, out List<InstanceRelationNuple> relationAAjouter));
					if (!result.IsSuccess)
					{
						break;
					}
					if (!donneeAAjouter.IsNullOrEmpty())
					{
						// Add throws if two entries share the same period instance id, which the
						// flattening step prevents.
						listeDonneeAAjouter.Add(uneInstance.InstanceClasseMetierPeriodeInstanceId, donneeAAjouter);
					}
					listeRelationNupleAAjouter.AddRange(relationAAjouter);
				}
				if (result.IsSuccess)
				{
					result.Merge(InitialiserGrappeListeInstance(listeInstance.Where(i => !String.IsNullOrWhiteSpace(i.CodeClasse) && (!i.EstMappee || !i.EstClasseMappeeInitialisee)), profondeurChargement, fournisseurValeur, listeInstanceAjoutees, listeInstanceRelationAAjouter));
				}
				// Saving happens only when requested and when something was actually added.
				if (result.IsSuccess && enregistrerNouveauxElements && !EnumerableHelperBrameRio.AreNullOrEmpty(listeDonneeAAjouter, listeRelationNupleAAjouter, listeInstanceAjoutees, listeInstanceRelationAAjouter))
				{
					result.Merge(fournisseurValeur.EnregistrementSuiteChargement(listeDonneeAAjouter, listeRelationNupleAAjouter, listeInstanceAjoutees, listeInstanceRelationAAjouter));
				}


				if (result.IsSuccess)
				{
					// Standard values are applied last, after saving, so they are not part of what
					// is saved here.
					result.Merge(RenseignerListeInstanceClasseMetierEtalon(listeInstance, fournisseurValeur));
				}
			}
			return result;
		}

		public static BusinessResult<List<InstanceClasseMetier>> RenseignerInformationParametrageListeInstance(ICollection<InstanceClasseMetier> listeInstance, FournisseurValeursBase fournisseurValeur)
		{
			BusinessResult<List<InstanceClasseMetier>> resultat = new();
			resultat.Value = new List<InstanceClasseMetier>();
			Dictionary<Guid, InstanceClasseMetier> instancesCompletes = ObtenirListeAPlat(listeInstance);
			Dictionary<Guid, InstanceClasseMetier> instancesCompletesValorisees = new();
			foreach (KeyValuePair<Guid, InstanceClasseMetier> instance in instancesCompletes)
			{
				if (!instancesCompletesValorisees.ContainsKey(instance.Key))
				{
					// A cached instance replaces the loaded one together with its whole cached
					// tree; only instances not in the cache are completed from the settings.
					InstanceClasseMetier instanceCache = fournisseurValeur.ObtenirInstanceClasseMetierDepuisCache(instance.Key);
					if (instanceCache != null)
					{
						var instancesRetourCache = ObtenirListeAPlat(instanceCache);
						instancesCompletesValorisees.AddRangeDistinct(instancesRetourCache);
					}
					else
					{
						resultat.Merge(RenseignerInformationParametrageInstance(instance.Value, fournisseurValeur.FournisseurParametrage, fournisseurValeur.FournisseurPeriode, fournisseurValeur.Contexte));
						if (!resultat.IsSuccess) { break; }

						// Instances whose class is unknown keep an empty code, and they are
						// dropped from the result.
						if (!String.IsNullOrWhiteSpace(instance.Value.CodeClasse))
						{
							instancesCompletesValorisees.Add(instance.Key, instance.Value);
						}
					}
				}
			}

			// Reconstituer la grappe
			ReconstituerGrappe(instancesCompletesValorisees);

			// Retourner uniquement l'arbre racine
			resultat.Value = instancesCompletesValorisees.GetValues();
			List<Guid> reference = listeInstance.Select(icm => icm.InstanceClasseMetierPeriodeInstanceId).ToList();
			listeInstance.Clear();
			// The caller's collection is rebuilt in its original order, without the dropped
			// instances.
			listeInstance.AddRange(instancesCompletesValorisees.GetValues(reference));
			return resultat;
		}

		private static BusinessResult RenseignerInformationParametrageInstance(InstanceClasseMetier instanceClasseMetier, FournisseurParametrageBase fournisseurParametrage, FournisseurPeriodeBase fournisseurPeriode, ContextePourFormuleOuValeur contexte)
		{
			var result = new BusinessResult();

			BusinessResult<DefinitionClasse> brDefinition = fournisseurParametrage.ObtenirDefinitionClasse(instanceClasseMetier.ClasseId, false, contexte);
			result.Merge(brDefinition);
			if (!result.IsSuccess || brDefinition.Value == null)
			{ return result; }

			instanceClasseMetier.EstMappee = brDefinition.Value.ClasseMetier.TypeClasseMappage.HasValue;
			instanceClasseMetier.EstSingleton = brDefinition.Value.ClasseMetier.EstSingleton;
			instanceClasseMetier.CodeClasse = brDefinition.Value.ClasseMetier.CodeClasse;
			instanceClasseMetier.Perimetre = brDefinition.Value.ClasseMetier.Perimetre;

			List<Guid> listeDonneeInconnue = new List<Guid>();
			foreach (DonneeValorisee donnee in instanceClasseMetier.DonneesValorisees)
			{
				DonneeDefinitionPourUtilisation defDonnee = brDefinition.Value.ListeDonnee.FirstOrDefault(d => d.Id.IsEqual(donnee.DonneeDefinitionId));
				if (defDonnee != null)
				{
					donnee.CodeDonnee = defDonnee.CodeMetier;
					donnee.EstCalculee = defDonnee.EstCalculee;
					donnee.EstForcable = defDonnee.EstForcable;
					donnee.EstUnique = defDonnee.EstUnique;
					donnee.EstVirtuelle = defDonnee.EstVirtuelle;
					donnee.TypeDonnee = defDonnee.TypeDonnee;

					// Quantities are stored as int; values are converted with the invariant
					// culture, both entered and frozen.
					if (donnee.TypeDonnee == EnumTypeDonnee.Quantite)
					{
						DonneeValoriseeRules.AffecterValeur(donnee, donnee.ValeurSaisie == null ? null : Convert.ChangeType(donnee.ValeurSaisie, typeof(int), CultureInfo.InvariantCulture)
							, EnumTypeValeur.ValeurSaisie);
						DonneeValoriseeRules.AffecterValeur(donnee, donnee.ValeurFigee == null ? null : Convert.ChangeType(donnee.ValeurFigee, typeof(int), CultureInfo.InvariantCulture)
							, EnumTypeValeur.ValeurFigee);
					}
					else if (donnee.TypeDonnee == EnumTypeDonnee.Bool && !donnee.EstCalculee && !brDefinition.Value.ClasseMetier.EstEtalon)
					{
						// A non-calculated boolean with no valid value becomes false, except in
						// standard classes.
						DonneeValoriseeRules.AffecterValeur(donnee, donnee.ValeurSaisie as bool? ?? false, EnumTypeValeur.ValeurSaisie);
					}
					donnee.Format = defDonnee.Format;
				}
				else
				{
					listeDonneeInconnue.Add(donnee.DonneeDefinitionId);
				}
			}
			if (listeDonneeInconnue.Count > 0)
			{
				// Data missing from the definition are removed from the instance.
				instanceClasseMetier.DonneesValorisees.RemoveAll(d => listeDonneeInconnue.Contains(d.DonneeDefinitionId));
			}
			result.Merge(DonneeValoriseeRules.RenseignerDonneesValoriseesVirtuelles(instanceClasseMetier, brDefinition.Value.ClasseMetier.Periodicite, fournisseurPeriode));

			return result;
		}

		public static void RenseignerListeInstanceClasseMetier(Dictionary<Guid, InstanceClasseMetier> instancesClasses, Dictionary<Guid, List<InstanceRelationClasseMetier>> instancesRelations, Dictionary<Guid, List<DonneeValorisee>> donneesValorisees)
		{
			foreach (KeyValuePair<Guid, InstanceClasseMetier> instanceClasse in instancesClasses)
			{
				instanceClasse.Value.InstancesFilles = RenseignerInstancesClassesFilles(instancesClasses, instancesRelations, instanceClasse);
				RenseignerDonneesValorisees(donneesValorisees, instanceClasse);
			}
		}

		private static Dictionary<Guid, List<InstanceClasseMetier>> RenseignerInstancesClassesFilles(Dictionary<Guid, InstanceClasseMetier> instancesClasses, Dictionary<Guid, List<InstanceRelationClasseMetier>> instancesRelations, KeyValuePair<Guid, InstanceClasseMetier> instanceClasse)
		{
			Dictionary<Guid, List<InstanceClasseMetier>> listeInstanceClasseMetierFilles = new Dictionary<Guid, List<InstanceClasseMetier>>();
			if (!instancesRelations.TryGetValue(instanceClasse.Key, out List<InstanceRelationClasseMetier> instancesRelationsFilles))
			{
				return listeInstanceClasseMetierFilles;
			}

			foreach (InstanceRelationClasseMetier instanceRelationClasseMetierFille in instancesRelationsFilles)
			{
				if (instancesClasses.TryGetValue(instanceRelationClasseMetierFille.InstanceClasseMetierEnfantId, out InstanceClasseMetier instanceClasseMetierFille))
				{
					if (!listeInstanceClasseMetierFilles.TryGetValue(instanceRelationClasseMetierFille.RelationClasseMetierId, out List<InstanceClasseMetier> liste))
					{
						liste = new List<InstanceClasseMetier>();
						listeInstanceClasseMetierFilles.Add(instanceRelationClasseMetierFille.RelationClasseMetierId, liste);
					}
					// The parent's relations are grouped by relation id; children that are not in
					// the dictionary are ignored.
					listeInstanceClasseMetierFilles[instanceRelationClasseMetierFille.RelationClasseMetierId].Add(instanceClasseMetierFille);
				}
			}

			return listeInstanceClasseMetierFilles;
		}

		private static void RenseignerDonneesValorisees(Dictionary<Guid, List<DonneeValorisee>> donneesValorisees, KeyValuePair<Guid, InstanceClasseMetier> instanceClasse)
		{
			if (donneesValorisees.TryGetValue(instanceClasse.Value.InstanceClasseMetierPeriodeInstanceId, out List<DonneeValorisee> lstDonneeValorisee))
			{
				// n-uple reference values are not kept as data but turned into n-uple relations; a
				// value that is not a Guid gives a null line.
				instanceClasse.Value.DonneesValorisees.AddRange(lstDonneeValorisee.Where(d => d.TypeDonnee != EnumTypeDonnee.NupleReference));
				instanceClasse.Value.InstanceRelationNuples.AddRange(lstDonneeValorisee.Where(d => d.TypeDonnee == EnumTypeDonnee.NupleReference)
					.Select(ir => new KeyValuePair<Guid, InstanceRelationNuple>(ir.DonneeDefinitionId, new InstanceRelationNuple { InstanceClasseMetierPeriodeInstanceId = instanceClasse.Value.InstanceClasseMetierPeriodeInstanceId, RelationNupleId = ir.DonneeDefinitionId, LigneNupleId = ir.ValeurSaisie as Guid? })));
			}
		}

		public static BusinessResult RenseignerListeInstanceClasseMetierEtalon(IEnumerable<InstanceClasseMetier> listeInstance, FournisseurValeursBase fournisseurValeur)
		{
			BusinessResult resultat = new();
			if (!fournisseurValeur.Contexte.ListeDossierEtalonId.IsNullOrEmpty())
			{
				HashSet<Guid> listeIdClasseMetier = new(listeInstance.Select(icm => icm.ClasseId));

				List<Guid> listeClasseMetierEtalonId = new();
				foreach (Guid idClasseMetier in listeIdClasseMetier)
				{
					BusinessResult<DefinitionClasse> resultatDef = fournisseurValeur.FournisseurParametrage.ObtenirDefinitionClasse(idClasseMetier, fournisseurValeur.Contexte);
					resultat.Merge(resultatDef);
					if (!resultat.IsSuccess)
					{
						return resultat;
					}
					if (resultatDef.Value.ClasseMetier.EstEtalon)
					{
						listeClasseMetierEtalonId.Add(idClasseMetier);
					}
				}

				if (listeClasseMetierEtalonId.Count > 0)
				{
					BusinessResult<Dictionary<Guid, List<KeyValuePair<Guid, List<DonneeValoriseeEtalon>>>>> resultatEtalon = fournisseurValeur.ObtenirListeValeurEtInstanceNupleEtalon(listeClasseMetierEtalonId);
					resultat.Merge(resultatEtalon);
					if (!resultat.IsSuccess)
					{
						return resultat;
					}

					foreach (InstanceClasseMetier instance in listeInstance.Where(icm => listeClasseMetierEtalonId.Contains(icm.ClasseId)))
					{
						if (resultatEtalon.Value.ContainsKey(instance.ClasseId))
						{
							RenseignerInstanceClasseMetierEtalonResultante(instance, resultatEtalon.Value[instance.ClasseId]);
						}
						else
						{
							ValoriserDonneeBoolVideAFaux(instance);
						}
					}
				}
			}
			return resultat;
		}

		private static void RenseignerInstanceClasseMetierEtalonResultante(InstanceClasseMetier instance, List<KeyValuePair<Guid, List<DonneeValoriseeEtalon>>> dicoValeursEtalons)
		{
			foreach (DonneeValoriseeEtalon donneeResultanteSurEtalons in ObtenirListeDonneeValoriseeEtalonResultante(dicoValeursEtalons))
			{
				bool ajouterDonnee = true;
				// A mandatory standard value always replaces the instance value; an optional one
				// only fills in empty values.
				if (!donneeResultanteSurEtalons.EstValeurObligatoire)
				{
					if (donneeResultanteSurEtalons.TypeDonnee != EnumTypeDonnee.NupleReference)
					{
						DonneeValorisee donVal = instance.DonneesValorisees.FirstOrDefault(dv => dv.DonneeDefinitionId.IsEqual(donneeResultanteSurEtalons.DonneeDefinitionId));
						ajouterDonnee = (donVal == null || DonneeValorisee.EstNullOuVide(donVal.ValeurSaisie));
					}
					else
					{
						if (instance.InstanceRelationNuples.TryGetValue(donneeResultanteSurEtalons.DonneeDefinitionId, out InstanceRelationNuple instanceRelation))
						{
							// An optional n-uple value that has no entry on the instance keeps
							// ajouterDonnee true, so it is added.
							ajouterDonnee = (instanceRelation == null || instanceRelation.LigneNupleId.IsNullOrEmpty());
						}
					}
				}
				if (ajouterDonnee)
				{
					AffecterDonneeValoriseeEtalon(instance, donneeResultanteSurEtalons);
				}
			}
			ValoriserDonneeBoolVideAFaux(instance);
		}

		public static List<DonneeValoriseeEtalon> ObtenirListeDonneeValoriseeEtalonResultante(List<KeyValuePair<Guid, List<DonneeValoriseeEtalon>>> dicoValeursEtalons)
		{
			List<DonneeValoriseeEtalon> resultat = new();
			foreach (IGrouping<Guid, DonneeValoriseeEtalon> listeParIdParDossier in dicoValeursEtalons.SelectMany(kvp => kvp.Value).GroupBy(dve => dve.DonneeDefinitionId))
			{
				// For each data item, a mandatory value wins over the others; otherwise the first
				// non-empty value is taken, in the order of the folders.
				DonneeValoriseeEtalon valeurParDonnee = listeParIdParDossier.FirstOrDefault(dve => dve.EstValeurObligatoire);
				if (valeurParDonnee != null)
				{
					resultat.Add(valeurParDonnee);
				}
				else
				{
					valeurParDonnee = listeParIdParDossier.FirstOrDefault(dve => !DonneeValorisee.EstNullOuVide(dve.ValeurSaisie));
					if (valeurParDonnee != null)
					{
						resultat.Add(valeurParDonnee);
					}
				}
			}
			return resultat;
		}

		private static void AffecterDonneeValoriseeEtalon(InstanceClasseMetier instance, DonneeValoriseeEtalon donneeValoriseeEtalon)
		{
			if (donneeValoriseeEtalon.TypeDonnee != EnumTypeDonnee.NupleReference)
			{
				DonneeValorisee donVal = instance.DonneesValorisees.FirstOrDefault(dv => dv.DonneeDefinitionId.IsEqual(donneeValoriseeEtalon.DonneeDefinitionId));
				if (donVal != null)
				{
					DonneeValoriseeRules.AffecterValeur(donVal, donneeValoriseeEtalon.ValeurSaisie, EnumTypeValeur.ValeurSaisie);
				}
				else
				{
					// The standard object itself is attached, not a copy.
					instance.DonneesValorisees.Add(donneeValoriseeEtalon);
				}
			}
			else
			{
				if (instance.InstanceRelationNuples.TryGetValue(donneeValoriseeEtalon.DonneeDefinitionId, out InstanceRelationNuple instanceRelation))
				{
					instanceRelation.LigneNupleId = donneeValoriseeEtalon.ValeurSaisie as Guid?;
				}
				else
				{
					instance.InstanceRelationNuples.Add(donneeValoriseeEtalon.DonneeDefinitionId,
						new InstanceRelationNuple { InstanceClasseMetierPeriodeInstanceId = instance.InstanceClasseMetierPeriodeInstanceId, RelationNupleId = donneeValoriseeEtalon.DonneeDefinitionId, LigneNupleId = donneeValoriseeEtalon.ValeurSaisie as Guid? });
				}
			}
		}

		private static void ValoriserDonneeBoolVideAFaux(InstanceClasseMetier instance)
		{
			// Empty booleans become false, including calculated ones.
			foreach (DonneeValorisee donneeValoriseeBool in instance.DonneesValorisees.Where(dv => dv.TypeDonnee == EnumTypeDonnee.Bool))
			{
				if (DonneeValorisee.EstNullOuVide(donneeValoriseeBool.ValeurSaisie))
				{
					DonneeValoriseeRules.AffecterValeur(donneeValoriseeBool, false, EnumTypeValeur.ValeurSaisie);
				}
			}
		}

		#endregion Chargement

		public static bool ContientValeurAEnregistrer(this ElementEnregistrable elementEnregistrable)
		{
			return !EnumerableHelperBrameRio.AreNullOrEmpty(elementEnregistrable.ListeInstanceAAjouter, elementEnregistrable.ListeInstanceAModifier, elementEnregistrable.ListeInstanceASupprimerId, elementEnregistrable.ListeInstanceRelationAAjouter, elementEnregistrable.ListeInstanceRelationASupprimer);
		}
	}
}
