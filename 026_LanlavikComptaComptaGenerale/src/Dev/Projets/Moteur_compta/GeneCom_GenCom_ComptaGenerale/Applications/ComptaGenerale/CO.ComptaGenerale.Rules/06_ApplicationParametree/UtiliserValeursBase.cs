namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;
	using Lanlavik.Compta.Common.DonneeParametrees;
	using Lanlavik.Data;
    using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;

	/// <summary>
	/// Définie des actions spécifiques au fait de vouloir utiliser le paramétrage et les valeurs de AIP 4.0.00
	/// </summary>
	public abstract class UtiliserValeursBase
    {
        #region Attributs

        /// <summary>
        /// Created on the first context initialisation. Most members use it directly, so a context
        /// must be initialised first.
        /// </summary>
        private FournisseurValeursBase _fournisseurValeurs;

		private ContexteTravail _contexteSource;

		private readonly List<string> _listeExpressionDejaMemoriseeIntervalle = new List<string>();

		#endregion Attributs

		#region Constructeurs

		protected UtiliserValeursBase()
		{
		}

		#endregion Constructeurs

		#region Méthodes abstraites

		/// <summary>
		/// Initialise le fournisseur de valeurs pour le contexte spécifié.
		/// </summary>
		protected abstract FournisseurValeursBase InitialiserFournisseurValeur(ContextePourFormuleOuValeur contexte);

		/// <summary>
		/// Convertit le contexte de travail en contexte pour formule ou valeur.
		/// </summary>
		protected abstract BusinessResult<ContextePourFormuleOuValeur> ConvertirContexte(ContexteTravail contexteTravail, EnumTypeChargementExercice typeChargementExercice);

		protected abstract BusinessResult DefigerDonneeParEvenementInternal(EnumEvenementFigeageDonnee evenementFigeageDonnee);

		protected abstract BusinessResult DefigerProcessusPourMenuIdInternal(string identifiantMenu);

		protected abstract BusinessResult EnregistrerListeInstanceClasseMetierInternal(List<InstanceClasseMetier> instancesAjoutees, List<InstanceClasseMetier> instancesModifiees, List<InstanceClasseMetier> instancesSupprimees);

		protected abstract BusinessResult<bool> EstProcessusFigeDepuisArbreIdEtenduInternal(Guid arbreId);

		protected abstract BusinessResult FigerDonneeParEvenementInternal(EnumEvenementFigeageDonnee evenementFigeageDonnee);

		protected abstract BusinessResult FigerProcessusPourMenuIdInternal(string identifiantMenu, bool estEnMigration, IEnumerable<Guid> listeDonneeARecalculerId);

		protected abstract BusinessResult SupprimerProcessusPourMenuIdInternal(string identifiantMenu);

		protected abstract BusinessResult SupprimerInstanceClasseMetierRecursiveInternal(InstanceClasseMetier instanceClasseMetier);

		/// <summary>
		/// Supprime les dépendances de l'arbre pour le menu spécifié.
		/// </summary>
		/// <param name="identifiantMenu">Identifiant du menu</param>
		public abstract BusinessResult SupprimerDependancesArbrePourMenuId(string identifiantMenu);

		#endregion Méthodes abstraites

		#region Propriétés

		/// <summary>
		/// Obtient le contexte des valeurs
		/// </summary>
		public ContexteTravail ContexteSource
		{
			get { return _contexteSource; }
		}

		/// <summary>
		/// Obtient le contexte des valeurs
		/// </summary>
		public ContextePourFormuleOuValeur Contexte
		{
			get { return _fournisseurValeurs?.Contexte; }
		}

		/// <summary>
		/// Obtient le fournisseurs de valeurs de ce gestionnaire de valeurs
		/// </summary>
		protected FournisseurValeursBase FournisseurValeurs
		{
			get { return _fournisseurValeurs; }
		}

		#endregion Propriétés

		#region Méthodes

		/// <summary>
		/// Retourne une nouvelle instance d'un gestionnaire de valeurs.
		/// </summary>
		/// <typeparam name="T">Le type concret de l'instance du gestionnaire de valeurs.</typeparam>
		/// <returns>Une instance du type T qui est un gestionnaire de valeurs.</returns>
		public static T Creer<T>()
			where T : UtiliserValeursBase, new()
		{
			return new T();
		}

		/// <summary>
		/// Initialiser le contexte de ce gestionnaire de valeurs avec les valeurs fournies en paramètre.
		/// </summary>
		public BusinessResult<IDisposable> InitialiserContexte(ContexteTravail contexteTravail)
		{
			// The memento is built before the context changes, so it captures the previous
			// context. Disposing the returned value restores that earlier context. If the two
			// steps were swapped, disposing would restore the new context instead.
			var result = new BusinessResult<IDisposable> { Value = new MemorisationContextTemporaire(this) };
			result.Merge(InitialiserContexteInternal(contexteTravail, EnumTypeChargementExercice.Original));
			return result;
		}

		/// <summary>
		/// Initialiser le contexte de ce gestionnaire de valeurs avec les valeurs fournies en paramètre.
		/// </summary>
		public BusinessResult<IDisposable> InitialiserContexte(ContextePourFormuleOuValeur contexte)
		{
			var result = new BusinessResult<IDisposable> { Value = new MemorisationContextTemporaire(this) };
			result.Merge(InitialiserContexteInternal(contexte));
			return result;
		}

		/// <summary>
		/// Initialiser le contexte de ce gestionnaire de valeurs avec les valeurs fournies en paramètre.
		/// </summary>
		public BusinessResult<IDisposable> InitialiserContexte(ContexteTravail contexteTravail, EnumTypeChargementExercice typeChargementExercice)
		{
			var result = new BusinessResult<IDisposable> { Value = new MemorisationContextTemporaire(this) };
			result.Merge(InitialiserContexteInternal(contexteTravail, typeChargementExercice));
			return result;
		}

		/// <summary>
		/// Initialiser le contexte de ce gestionnaire de valeurs avec les valeurs fournies en paramètre.
		/// </summary>
		protected BusinessResult InitialiserContexteInternal(ContexteTravail contexteTravail, EnumTypeChargementExercice typeChargementExercice)
		{
			var result = new BusinessResult<ContextePourFormuleOuValeur>();

			// With a null working context there is nothing to convert. The result stays successful
			// with a null value, and the provider is then left untouched.
			if (contexteTravail != null)
			{
				result.MergeAll(ConvertirContexte(contexteTravail, typeChargementExercice));
			}

			if (result.IsSuccess)
			{
				result.Merge(InitialiserContexteInternal(contexteTravail, result.Value));
			}

			return result;
		}

		/// <summary>
		/// Initialiser le contexte de ce gestionnaire de valeurs avec les valeurs fournies en paramètre.
		/// </summary>
		protected BusinessResult InitialiserContexteInternal(ContextePourFormuleOuValeur contexte)
		{
			// The conversion reads the context's members, so a null context is not accepted here.
			var contexteTravail = ConvertirContextePourFormuleOuValeurEnContexteTravail(contexte);
			return InitialiserContexteInternal(contexteTravail, contexte);
		}

		/// <summary>
		/// Initialiser le contexte de ce gestionnaire de valeurs avec les valeurs fournies en paramètre.
		/// </summary>
		private BusinessResult InitialiserContexteInternal(ContexteTravail contexteTravail, ContextePourFormuleOuValeur contexte)
		{
			var result = new BusinessResult();
			// When both contexts are null, the provider is neither created nor changed. On success
			// the source context is still overwritten, so it becomes null.
			if (contexte != null || contexteTravail != null)
			{
				// The provider is created only on the first initialisation. Later calls change its
				// context in place, so the same provider object and its cache are reused across
				// contexts.
				if (_fournisseurValeurs == null)
				{
					_fournisseurValeurs = InitialiserFournisseurValeur(contexte);
				}
				else
				{
					result.Merge(_fournisseurValeurs.ModifierContexte(contexte));
				}
			}
			if (result.IsSuccess)
			{
				// The source context is only replaced once the provider accepted the new context,
				// so the two stay consistent after a failure.
				_contexteSource = contexteTravail;
			}
			return result;
		}

		/// <summary>
		/// Permet de ré-initialiser ce gestionnaire additionnel de valeur avec les nouvelles valeurs spécifiées.
		/// </summary>
		/// <param name="contexteTravail">Nouveau contexte utilisé pour ce gestionnaire additionnel de valeur.</param>
		/// <returns>Une structure contenant le résultat sur l'exécution.</returns>
		public BusinessResult<IDisposable> ReInitialiserContexte(ContexteTravail contexteTravail)
		{
			return ReInitialiserContexte(contexteTravail, false);
		}

		/// <summary>
		/// Permet de ré-initialiser ce gestionnaire additionnel de valeur avec les nouvelles valeurs spécifiées.
		/// Applique la ré-initialisation du contexte en invalidant ou non le cache des instances classe métier.
		/// </summary>
		/// <param name="contexteTravail">Nouveau contexte utilisé pour ce gestionnaire additionnel de valeur.</param>
		/// <param name="invaliderClassesMappees">Permet de choisir d'invalider ou non le cache des instances classe métier.</param>
		/// <returns></returns>
		public BusinessResult<IDisposable> ReInitialiserContexte(ContexteTravail contexteTravail, bool invaliderClassesMappees)
		{
			// Caches are cleared before the new context is applied, so no instance loaded under
			// the old context survives the switch.
			ReInitialiser(invaliderClassesMappees);

			return InitialiserContexte(contexteTravail);
		}

		/// <summary>
		/// Permet de ré-initialiser ce gestionnaire additionnel de valeurs en ré-utilisant le contexte déjà existant.
		/// </summary>
		/// <remarks>Cela a pour effet de vider toutes les instances.</remarks>
		public void ReInitialiser()
		{
			ReInitialiser(false);
		}

		/// <summary>
		/// Ré-initialise le gestionnaire additionnel de valeurs en ré-utilisant le contexte déjà existant en
		/// invalidant ou non le cache des instances classe métier.
		/// </summary>
		/// <param name="invaliderClassesMappees">Permet de choisir d'invalider ou non le cache des instances classe métier.</param>
		private void ReInitialiser(bool invaliderClassesMappees)
		{
			// Clearing this list and invalidating the provider cache together return the manager
			// to an empty state while it keeps its current context.
			_listeExpressionDejaMemoriseeIntervalle.Clear();
			_fournisseurValeurs?.InvaliderCache(invaliderClassesMappees);
		}

		/// <summary>
		/// Applique le fournisseur de valeurs rempli avec les informations du nouveau contexte.
		/// </summary>
		/// <param name="fournisseurValeurs"></param>
		protected void AppliquerFournisseurValeurs(FournisseurValeursBase fournisseurValeurs)
		{
			_fournisseurValeurs = fournisseurValeurs;
			// The source context is rebuilt from the provider's own context, so both describe the
			// same period after the swap.
			_contexteSource = ConvertirContextePourFormuleOuValeurEnContexteTravail(fournisseurValeurs.Contexte);
		}

		#region Convertisseur de context

		/// <summary>
		/// Only domain, folder, period bounds, periodicity and edition context are carried over.
		/// Any other member of the working context is left at its default.
		/// </summary>
		private ContexteTravail ConvertirContextePourFormuleOuValeurEnContexteTravail(ContextePourFormuleOuValeur contexte)
		{
			return new ContexteTravail()
			{
				DossierDomaineId = contexte.DomaineId,
				DossierId = contexte.DossierId,
				DateDebutPeriode = contexte.DateDebutPeriode,
				DateFinPeriode = contexte.DateFinPeriode,
				PeriodiciteProcessus = contexte.Periodicite,
				ContexteEdition = contexte.ContexteEdition
			};
		}

		#endregion Convertisseur de context

		#endregion Méthodes

		#region Accès aux fonctions du fournisseur de valeurs

		/// <summary>
		/// Initialiser la nouvelle instance de classe sans utilisé les valeurs des données initialisation (PI_ValInit)
		/// </summary>
		/// <param name="perimetre"></param>
		/// <param name="codeClasse"></param>
		/// <returns></returns>
		public BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstance(string perimetre, string codeClasse)
		{
			var result = InstanceClasseMetierRules.InitialiserNouvelleInstance(new ElementParametrable
			{
				SuffixePerimetre = perimetre,
				IdentifiantMetier = codeClasse
			}, _fournisseurValeurs);
			return result;
		}

		/// <summary>
		/// Initialiser la nouvelle instance de classe fille sans utilisé les valeurs des données initialisation (PI_ValInit)
		/// </summary>
		/// <param name="perimetre">Périmétre de la classe fille</param>
		/// <param name="codeClasse">Code de la classe fille</param>
		/// <param name="codeRelation">Code de la relation entre mère et fille</param>
		/// <param name="instanceMere">Instance classe mère</param>
		public BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstanceFille(string perimetre, string codeClasse, string codeRelation, InstanceClasseMetier instanceMere)
		{
			// Ici, on ne passe pas par la méthode du FournisseurValeurs car, 1 classe peut avoir plusieurs relations envers la classe fille
			// Il faut donc passer par la relation et identifier la bonne pour connaître les règles applicable

			var result = new BusinessResult<InstanceClasseMetier>();

			// The child class id is looked up first. An unknown class yields a null value and no
			// instance is created.
			var classeFilleIdBr = _fournisseurValeurs.FournisseurParametrage.ObtenirClasseMetierId(new ElementParametrable(perimetre, codeClasse), _fournisseurValeurs.Contexte);
			result.Merge(classeFilleIdBr);

			if (result.IsSuccess && classeFilleIdBr.Value != null)
			{
				var definitionClasseMereBr = _fournisseurValeurs.FournisseurParametrage.ObtenirDefinitionClasse(instanceMere.ClasseId, _fournisseurValeurs.Contexte);
				result.Merge(definitionClasseMereBr);

				if (result.IsSuccess)
				{
					var instanceFilleBr = InstanceClasseMetierRules.InitialiserNouvelleInstance(classeFilleIdBr.Value.Value, _fournisseurValeurs);
					result.Merge(instanceFilleBr);

					if (result.IsSuccess && instanceFilleBr.Value != null)
					{
						// A mother without a child dictionary gets an empty one before the
						// relation key is added.
						if (instanceMere.InstancesFilles == null)
						{
							instanceMere.InstancesFilles = new Dictionary<Guid, List<InstanceClasseMetier>>();
						}

						// The relation is chosen by child class and by label, ignoring case,
						// because a mother class may hold several relations to the same child
						// class.
						var relationClasseMere = definitionClasseMereBr.Value.ListeRelationClasseMetier
							.FirstOrDefault(x =>
								x.ClasseMetierEnfantId.IsEqual(classeFilleIdBr.Value.Value) &&
								x.Libelle.Equals(codeRelation, StringComparison.OrdinalIgnoreCase));

						if (relationClasseMere == null)
						{
							result.AddError(-1, "La relation \"" + codeRelation + "\" n'existe pas entre les 2 classes spécifiées");
							return result;
						}

						// An empty list is reserved under the relation id. The child itself is
						// linked through the provider below, not added to this list here.
						if (!instanceMere.InstancesFilles.ContainsKey(relationClasseMere.Id))
						{
							instanceMere.InstancesFilles.Add(relationClasseMere.Id, new List<InstanceClasseMetier>());
						}

						// C'est la méthode qu'il faut appliquer
						// Les autres méthodes ne seraient pas performantes car elles utiliseraient un accessseur, ce qui ne doit pas arriver en utilisation réelle
						_fournisseurValeurs.AjouterRelationInstances(relationClasseMere.Id, instanceMere.InstanceClasseMetierPeriodeInstanceId, instanceFilleBr.Value.InstanceClasseMetierPeriodeInstanceId);

						result.Value = instanceFilleBr.Value;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Donne l'instance de classe métier (selon le contexte donné) selon l'expression de la rechercher pour une période précise.
		/// </summary>
		/// <param name="expression">Expression de l'élément à rechercher</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">Instance d'origine (dénouée) servant au résolution des expression à deux chemins (CONCAT(PériodeIntervalle, VersionScénario.Id))</param>
		/// <param name="periodicite">Type de durée de la classe sur laquel porte l'expression (null pas de considération sur la périodicité, pas de systèmatique la périodicité requise)</param>
		/// <param name="dateDebutPeriode">Date de début du contexte de période au quel potentiellement renseigner les informations</param>
		/// <param name="dateFinPeriode">Date de fin du contexte de période au quel potentiellement renseigner les informations</param>
		/// <param name="periodeEnglobante">Utilisé pour les recherchess par période sur des classes de périodicité différentes</param>
		/// <param name="contexteInitialisation">Optionnel, contexte à utiliser pour l'initialisation de nouvelle instance.</param>
		/// <param name="listeInstanceAjoutee">Optionnel, liste d'instance à rajouter au gestionnaire de valeurs lorsqu'une nouvelle instance est créée.</param>
		public BusinessResult<InstanceClasseMetier> ObtenirOuInitialiserInstanceParExpressionPourDates(string expression, Guid? instanceClasseMetierPeriodeInstanceOrigineId, EnumTypeDateApplication? periodicite, DateTime dateDebutPeriode, DateTime dateFinPeriode, bool periodeEnglobante, ContexteTravail contexteInitialisation, ICollection<InstanceClasseMetier> listeInstanceAjoutee, ICollection<InstanceRelationClasseMetier> listeRelationAjoutee)
		{
			var result = new BusinessResult<InstanceClasseMetier>();

			// These collections are temporary. The caller's lists are only filled once a single
			// instance is found, so an error or an ambiguous result leaves them unchanged.
			var dicoInitialisationInstanceClasseMetier = new Dictionary<Guid, InstanceClasseMetier>();
			// Rule : il faut un comparateur specifique a InstanceRelation
			var listeRelationAjouteeTemp = new HashSet<InstanceRelationClasseMetier>(InstanceClasseMetierRules.ObtenirComparateurInstanceRelationClasseMetier());

			var listeInstanceBr = ObtenirOuInitialiserListeInstanceParExpressionPourDates(expression, instanceClasseMetierPeriodeInstanceOrigineId, periodicite, dateDebutPeriode, dateFinPeriode, periodeEnglobante, contexteInitialisation, dicoInitialisationInstanceClasseMetier, listeRelationAjouteeTemp);
			result.Merge(listeInstanceBr);

			// An empty search result is a success with a null value.
			if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeInstanceBr.Value))
			{
				// More than one match is an error carrying the match count. For example, three
				// instances found gives an error with the value 3, and no instance is returned.
				if (listeInstanceBr.Value.Count > 1)
				{
					result.AddError(BusinessErrorKindsApplicationParametree.ExpressionPasAssezDiscriminante, BusinessErrorResApplicationParametree.Exploitation.ExpressionPasAssezDiscriminante, listeInstanceBr.Value.Count);
				}
				else 
				{
					result.Value = listeInstanceBr.Value.First();

					// renseigne les listes pour les instances à ajouter si besoin
					listeInstanceAjoutee.AddRange(dicoInitialisationInstanceClasseMetier.GetValues());
					listeRelationAjoutee.AddRange(listeRelationAjouteeTemp);
				}
			}

			return result;
		}

		/// <summary>
		/// Donne la liste d'instance de classe métier (selon le contexte donné) selon l'expression de la rechercher pour une période précise.
		/// </summary>
		/// <param name="expression">Expression de l'élément à rechercher</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">Instance d'origine (dénouée) servant au résolution des expression à deux chemins (CONCAT(PériodeIntervalle, VersionScénario.Id))</param>
		/// <param name="periodicite">Type de durée de la classe sur laquel porte l'expression (null pas de considération sur la périodicité, pas de systèmatique la périodicité requise)</param>
		/// <param name="dateDebutPeriodeRecherche">Date de début du contexte de période au quel potentiellement renseigner les informations</param>
		/// <param name="dateFinPeriodeRecherche">Date de fin du contexte de période au quel potentiellement renseigner les informations</param>
		/// <param name="periodeEnglobante">Utilisé pour les recherchess par période sur des classes de périodicité différentes</param>
		/// <param name="contexteInitialisation">Optionnel, contexte à utiliser pour l'initialisation de nouvelle instance.</param>
		/// <param name="instancesClassesAjoutees">Optionnel, liste d'instance à rajouter au gestionnaire de valeurs lorsqu'une nouvelle instance est créée.</param>
		/// <param name="listeRelationAjoutee">Optionnel, liste d'instance à rajouter au gestionnaire de valeurs lorsqu'une nouvelle instance est créée.</param>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirOuInitialiserListeInstanceParExpressionPourDates(
			string expression,
			Guid? instanceClasseMetierPeriodeInstanceOrigineId,
			EnumTypeDateApplication? periodicite,
			DateTime dateDebutPeriodeRecherche,
			DateTime dateFinPeriodeRecherche,
			bool periodeEnglobante,
			ContexteTravail contexteInitialisation,
			Dictionary<Guid, InstanceClasseMetier> instancesClassesAjoutees,
			ICollection<InstanceRelationClasseMetier> listeRelationAjoutee)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>>();

			var noeudBr = VerifierSiExpressionInstanceClasseMetierDePeriodicite(expression, instanceClasseMetierPeriodeInstanceOrigineId, periodicite);
			result.Merge(noeudBr);

			if (result.IsSuccess)
			{
				// On considère que dans le cas d'expression saisie sur un format date, il faut récupérer la liste des éléments sur la période pour chaque date
				result.MergeAll(_fournisseurValeurs.ObtenirListeInstanceClasseMetierPourDates(noeudBr.Value, instanceClasseMetierPeriodeInstanceOrigineId, periodicite, dateDebutPeriodeRecherche, dateFinPeriodeRecherche, periodeEnglobante));

				// Si il n'existe pas d'éléments, on en initialise un nouveau si le contexte d'initialisation est renseigné et qu'il n'y a pas d'erreur sur le chargement des éléments
				if (result.IsSuccess && EnumerableHelper.IsNullOrEmpty(result.Value))
				{
					if (contexteInitialisation != null)
					{
						// A given initialisation context is applied only for the creation, loaded
						// in Read mode. The using block restores the previous context even when
						// creation fails.
						var contexteBr = InitialiserContexte(contexteInitialisation, EnumTypeChargementExercice.Read);
						result.Merge(contexteBr);

						if (result.IsSuccess)
						{
							using (contexteBr.Value)
							{
								var instanceBr = InitialiserListeNouvelleInstancePourExpressionCompilee(noeudBr.Value, instanceClasseMetierPeriodeInstanceOrigineId, instancesClassesAjoutees, listeRelationAjoutee);
								result.MergeAll(instanceBr);
							}
						}
					}
					else
					{
						// Without an initialisation context, new instances are created under the
						// current context.
						var listeInstanceBr = InitialiserListeNouvelleInstancePourExpressionCompilee(noeudBr.Value, instanceClasseMetierPeriodeInstanceOrigineId, instancesClassesAjoutees, listeRelationAjoutee);
						result.MergeAll(listeInstanceBr);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Donne les données et valeurs d'une expression de formule donnée du niveau instance d'une classe métier donnée selon le contexte du gestionnaire de valeurs et les critères du présent gestionnaire de valeurs.
		/// </summary>
		/// <param name="listeExpression">Liste des expressions à évaluer</param>
		/// <param name="typeChargement">Type de chargement à prendre en comptes</param>
		public BusinessResult<Dictionary<string, DonneeValorisee>> ObtenirListeDonneeValoriseeParExpressionAvecFiltre(IEnumerable<string> listeExpression, EnumTypeChargementClasseParametree typeChargement)
		{
			var result = new BusinessResult<Dictionary<string, DonneeValorisee>> { Value = new Dictionary<string, DonneeValorisee>() };

			// On va chercher les instances ici, pas directement dans la méthode TenterObtenirDonneeValoriseeParExpressionAvecFiltre, pour ne pas toujours rechercher une mêm instance (mutualisation des chargements)
			var instanceClasseMetiers = new Dictionary<Guid, List<InstanceClasseMetier>>();

			var noeudsBr = CompilerListeFormuleParExpression(listeExpression);
			result.Merge(noeudsBr);

			if (!result.IsSuccess)
			{
				return result;
			}

			foreach (var noeud in noeudsBr.Value)
			{
				// An expression already present in the result is skipped, so each key is stored
				// once.
				if (result.Value.ContainsKey(noeud.Key))
				{
					continue;
				}

				DonneeValorisee donneeValorisee;
				var donneeBr = TenterObtenirDonneeValoriseeParExpressionAvecFiltre(noeud.Value, typeChargement, instanceClasseMetiers, out donneeValorisee);
				result.Merge(donneeBr);

				if (!result.IsSuccess)
				{
					break;
				}

				// A false result means the expression did not match the load type. It is left out
				// of the result without an error.
				if (donneeBr.Value)
				{
					result.Value.Add(noeud.Key, donneeValorisee);
				}
			}

			return result;
		}

		/// <summary>
		/// Donne une donnée et valeur d'une expression de formule donnée du niveau instance d'une classe métier donnée selon le contexte du gestionnaire de valeurs et les critères du présent gestionnaire de valeurs.
		/// </summary>
		/// <param name="noeudExpression">Noeud de l'expression à évaluer</param>
		/// <param name="typeChargement">Type de chargement à prendre en comptes</param>
		/// <param name="instanceClasseMetiers">Dictionnaire des instances déjà chargés</param>
		/// <param name="donneeValorisee">Donnée valorisée retourné</param>
		protected BusinessResult<bool> TenterObtenirDonneeValoriseeParExpressionAvecFiltre(Noeud noeudExpression, EnumTypeChargementClasseParametree typeChargement, Dictionary<Guid, List<InstanceClasseMetier>> instanceClasseMetiers, out DonneeValorisee donneeValorisee)
		{
			var result = new BusinessResult<bool> { Value = false };
			donneeValorisee = null;

			// Ca doit être un noeud donnée valide pour l'expression évaluée, sinon on ne pourra pas retourné les informations attendue
			var noeudDonnee = noeudExpression as NoeudDonnee;
			var donneeId = noeudDonnee?.Id ?? Guid.Empty;
			var noeudInstanceAbsolue = noeudDonnee?.InstancePorteuseAbsolue;

			// On vérifie uniquement la requête absolue, car si notre expression est en relatif, il est difficile de pouvoir déterminer correctement les éléments paramétrés pour le fonctionnement qui a appelé la fonction.
			var critereBr = ClasseCorrespondACritere(noeudInstanceAbsolue, donneeId, typeChargement, _fournisseurValeurs);
			result.Merge(critereBr);

			// A class that does not match the criterion returns false without resolving any
			// instance.
			if (!result.IsSuccess || !critereBr.Value)
			{
				return result;
			}

			// The first element of the compilation path is the root used to find the mother
			// instance.
			var noeudInstanceAbsoluePile = noeudInstanceAbsolue.ConstruirePileCompilation().FirstOrDefault();
			if (noeudInstanceAbsoluePile != null)
			{
				result.Value = true;

				var instanceBr = ObtenirInstanceMere(noeudInstanceAbsoluePile, instanceClasseMetiers);
				result.Merge(instanceBr);

				if (result.IsSuccess)
				{
					// A null mother, for example on a mapped path, is passed on as a null id.
					var dnBr = _fournisseurValeurs.ObtenirDonneeValorisee(instanceBr.Value?.InstanceClasseMetierPeriodeInstanceId, null, noeudInstanceAbsolue, donneeId);
					result.Merge(dnBr);

					if (result.IsSuccess)
					{
						donneeValorisee = dnBr.Value;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Donne les données et valeurs d'une expression de formule donnée du niveau instance d'une classe métier donnée selon le contexte du gestionnaire de valeurs et les critères du présent gestionnaire de valeurs.
		/// </summary>
		/// <param name="listeExpression">Liste des expressions à évaluer</param>
		public BusinessResult<Dictionary<string, DonneeValorisee>> ObtenirListeDonneeValoriseeParExpression(IEnumerable<string> listeExpression)
		{
			return ObtenirListeDonneeValoriseeParExpressionAvecFiltre(listeExpression, EnumTypeChargementClasseParametree.All);
		}

		/// <summary>
		/// Donne l'identifiant de la donnée de paramètrage correspondant aux expressions spécifiées.
		/// </summary>
		/// <param name="listeExpression">Liste des expressions des données à évaluer.</param>
		/// <returns>Dictionnaire associant l'expression d'une donnée paramètrée et son identifiant.</returns>
		public BusinessResult<Dictionary<string, Guid>> ObtenirListeDonneeDefinitionIdParExpression(IEnumerable<string> listeExpression)
		{
			var result = new BusinessResult<Dictionary<string, Guid>> { Value = new Dictionary<string, Guid>() };
			var compilateur = new Compilateur(new FournisseurParametrageCompilation(_fournisseurValeurs.FournisseurParametrage, _fournisseurValeurs.Contexte));
			foreach (var expression in listeExpression)
			{
				var noeudBr = compilateur.CompilerFormule(expression);
				result.Merge(noeudBr);

				if (!result.IsSuccess)
				{
					break;
				}

				// Expressions that do not designate a data item are left out, without an error.
				if (!(noeudBr.Value is NoeudDonnee noeudDonnee))
				{
					continue;
				}

				result.Value.Add(expression, noeudDonnee.Id);
			}

			return result;
		}

		/// <summary>
		/// Donne les valeurs d'une liste expression de formule donnée pour chaque instance de la liste d'instance spécifiée (selon le contexte du gestionnaire additionnel de valeurs).
		/// </summary>
		/// <param name="listeExpression">Liste des expressions à évaluer</param>
		/// <param name="listeInstance">Liste des instances à considérer</param>
		/// <param name="transcrireBooleens">Un booleen permettant de choisir si l'on souhaite ou non convertir les booléens de la BDD en booléens C#</param>
		public BusinessResult<List<IDictionary<string, object>>> ObtenirListeValeurParExpressionSurListeInstance(IEnumerable<string> listeExpression, List<InstanceClasseMetier> listeInstance, bool transcrireBooleens)
		{
			var result = new BusinessResult<List<IDictionary<string, object>>>()
			{
				Value = new List<IDictionary<string, object>>()
			};
			// ToDictionary throws on a repeated expression, so the expressions must be distinct.
			var dicoExpressionAEvaluer = listeExpression.ToDictionary(expression => expression, expression => new ExpressionAEvaluer(expression));

			var dicoInstanceClasseMetierPeriodeInstanceIdParValeur = ObtenirDicoValeurParExpressionSurListeInstance(dicoExpressionAEvaluer, listeInstance, transcrireBooleens);
			result.Merge(dicoInstanceClasseMetierPeriodeInstanceIdParValeur);
			if (!result.IsSuccess)
			{
				return result;
			}

			IDictionary<string, object> dico;
			foreach (var instance in listeInstance)
			{
				// The output follows the order of the input list. Instances with no evaluated
				// entry are left out.
				if (dicoInstanceClasseMetierPeriodeInstanceIdParValeur.Value.TryGetValue(instance.InstanceClasseMetierPeriodeInstanceId, out dico))
				{
					result.Value.Add(dico);
				}
			}
			return result;
		}

		/// <summary>
		/// Donne un dictionnaire d'expression et de booléen pour les expressions passées en paramètre
		/// </summary>
		public BusinessResult<Dictionary<string, bool>> ObtenirDicoValeurParExpressionSiBooleenne(IEnumerable<string> listeExpression)
		{
			var result = new BusinessResult<Dictionary<string, bool>>()
			{
				Value = new Dictionary<string, bool>()
			};
			var dicoExpressionAEvaluer = listeExpression.ToDictionary(expression => expression, expression => new ExpressionAEvaluer(expression));

			// Only boolean nodes are evaluated, so the cast to bool below applies to boolean
			// values only.
			var dicoExpressionValeur = ObtenirDicoValeurParExpression(dicoExpressionAEvaluer, noeud => noeud.TypeNoeud == EnumTypeDonnee.Bool);
			result.Merge(dicoExpressionValeur);

			if (result.IsSuccess)
			{
				result.Value = dicoExpressionValeur.Value.ToDictionary(kvp => kvp.Key, kvp => (bool)kvp.Value);
			}

			return result;
		}

		/// <summary>
		/// Donne un dictionnaire d'instance d'identifiant et de dictionnaire d'expressions booléennes associé.
		/// </summary>
		public BusinessResult<Dictionary<Guid, Dictionary<string, bool>>> ObtenirDicoValeurParExpressionSiBooleenneSurListeInstance(IEnumerable<string> listeExpression, List<InstanceClasseMetier> listeInstance)
		{
			var result = new BusinessResult<Dictionary<Guid, Dictionary<string, bool>>>()
			{
				Value = new Dictionary<Guid, Dictionary<string, bool>>()
			};
			var dicoExpressionAEvaluer = listeExpression.ToDictionary(expression => expression, expression => new ExpressionAEvaluer(expression));

			var dicoInstanceClasseMetierPeriodeInstanceIdParValeur = ObtenirDicoValeurParExpressionSurListeInstance(dicoExpressionAEvaluer, listeInstance, false, noeud => noeud.TypeNoeud == EnumTypeDonnee.Bool);
			result.Merge(dicoInstanceClasseMetierPeriodeInstanceIdParValeur);

			if (result.IsSuccess)
			{
				result.Value = dicoInstanceClasseMetierPeriodeInstanceIdParValeur.Value.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.ToDictionary(kvpValue => kvpValue.Key, kvpValue => (bool)kvpValue.Value));
			}

			return result;
		}

		/// <summary>
		/// Donne un Dictionnaire d'expression et de valeur avec la valeur selon l'expression spécifié sur l'instance du présent gestionnaire additionnel de valeurs.
		/// </summary>
		/// <param name="dicoExpression">Dictionnaire des expressions à évaluer</param>
		public BusinessResult<Dictionary<string, object>> ObtenirDicoValeurParExpression(Dictionary<string, ExpressionAEvaluer> dicoExpression)
		{
			return ObtenirDicoValeurParExpression(dicoExpression, null);
		}

		/// <summary>
		/// Donne un Dictionnaire d'expression et de valeur avec la valeur selon l'expression spécifié sur l'instance du présent gestionnaire additionnel de valeurs.
		/// </summary>
		/// <param name="dicoExpression">Dictionnaire des expressions à évaluer</param>
		/// <param name="listeInstance">Liste des instances à considérer</param>
		/// <param name="transcrireBooleens">Un booleen permettant de choisir si l'on souhaite ou non convertir les booléens de la BDD en booléens C#</param>
		public BusinessResult<Dictionary<Guid, IDictionary<string, object>>> ObtenirDicoValeurParExpressionSurListeInstance(Dictionary<string, ExpressionAEvaluer> dicoExpression, List<InstanceClasseMetier> listeInstance, bool transcrireBooleens)
		{
			return ObtenirDicoValeurParExpressionSurListeInstance(dicoExpression, listeInstance, transcrireBooleens, null);
		}

		/// <summary>
		/// Donne la liste des instances de classe métier correspondant aux ids donnés
		/// en entrée pour le contexte du gestionnaire de valeurs courant.
		/// </summary>
		/// <param name="listeInstanceClasseMetierPeriodeInstanceId">Liste des ids des instances demandées.</param>
		/// <returns>Structure contenant les instances de classes métier</returns>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetier(IEnumerable<Guid> listeInstanceClasseMetierPeriodeInstanceId)
		{
			return _fournisseurValeurs.ObtenirListeInstanceClasseMetier(listeInstanceClasseMetierPeriodeInstanceId);
		}


		/// <summary>
		/// Obtient la liste des instances commençant par une racine et se rendant jusqu'à la classe finale
		/// en prenant en compte les critères de filtrages et entièrement chargée
		/// </summary>
		/// <param name="expressionCriteres">Expression des critères à évaluer</param>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierParFormule(string expressionCriteres)
		{
			return ObtenirListeInstanceClasseMetierParFormule(expressionCriteres, null);
		}

		/// <summary>
		/// Obtient la liste des instances commençant par une racine et se rendant jusqu'à la classe finale
		/// en prenant en compte les critères de filtrages.
		/// </summary>
		/// <param name="expressionCriteres">Expression des critères à évaluer</param>
		/// <param name="instanceThis">Facultatif : Instance de classe servant de référence</param>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetierParFormule(string expressionCriteres, InstanceClasseMetier instanceThis)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>>();

			// On récupère l'expression compilée de notre expression
			// On extrait la classe de notre expression
			// On ne vérifie pas ici s'il s'agit d'une donnée existante sur cette instance, juste la classe concernée
			var compilateur = new Compilateur(new FournisseurParametrageCompilation(_fournisseurValeurs.FournisseurParametrage, _fournisseurValeurs.Contexte));

			var noeudBr = compilateur.CompilerFormule(expressionCriteres, null, instanceThis?.ClasseId);
			result.Merge(noeudBr);

			if (result.IsSuccess)
			{
				result.MergeAll(_fournisseurValeurs.ObtenirListeInstancesClasseMetierParFormuleCompilee(noeudBr.Value, instanceThis?.InstanceClasseMetierPeriodeInstanceId));
			}

			return result;
		}

		/// <summary>
		/// Donne l'instance de classe métier (selon le contexte donné) selon l'expression de la rechercher pour une période précise.
		/// </summary>
		/// <param name="expression">Expression de l'élément à rechercher</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">Instance d'origine (dénouée) servant au résolution des expression à deux chemins (CONCAT(PériodeIntervalle, VersionScénario.Id))</param>
		/// <param name="periodicite">Type de durée de la classe sur laquel porte l'expression (null pas de considération sur la périodicité, pas de systèmatique la périodicité requise)</param>
		/// <param name="dateDebutPeriode">Date de début du contexte de période au quel potentiellement renseigner les informations</param>
		/// <param name="dateFinPeriode">Date de fin du contexte de période au quel potentiellement renseigner les informations</param>
		/// <param name="periodeEnglobante">Utilisé pour les recherchess par période sur des classes de périodicité différentes</param>
		public BusinessResult<InstanceClasseMetier> ObtenirInstanceParExpressionPourDates(string expression, Guid? instanceClasseMetierPeriodeInstanceOrigineId, EnumTypeDateApplication? periodicite, DateTime dateDebutPeriode, DateTime dateFinPeriode, bool periodeEnglobante)
		{
			var result = new BusinessResult<InstanceClasseMetier>();

			var listeInstanceBr = ObtenirListeInstanceParExpressionPourDates(expression, instanceClasseMetierPeriodeInstanceOrigineId, periodicite, dateDebutPeriode, dateFinPeriode, periodeEnglobante);
			result.Merge(listeInstanceBr);

			if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeInstanceBr.Value))
			{
				if (listeInstanceBr.Value.Count > 1)
				{
					result.AddError(BusinessErrorKindsApplicationParametree.ExpressionPasAssezDiscriminante, BusinessErrorResApplicationParametree.Exploitation.ExpressionPasAssezDiscriminante, listeInstanceBr.Value.Count);
				}
				else 
				{
					result.Value = listeInstanceBr.Value.First();
				}
			}

			return result;
		}

		/// <summary>
		/// Donne la liste d'instance de classe métier (selon le contexte donné) selon l'expression de la rechercher pour une période précise.
		/// </summary>
		/// <param name="expression">Expression de l'élément à rechercher</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">Instance d'origine (dénouée) servant au résolution des expression à deux chemins (CONCAT(PériodeIntervalle, VersionScénario.Id))</param>
		/// <param name="periodicite">Type de durée de la classe sur laquel porte l'expression (null pas de considération sur la périodicité, pas de systèmatique la périodicité requise)</param>
		/// <param name="dateDebutPeriode">Date de début du contexte de période au quel potentiellement renseigner les informations</param>
		/// <param name="dateFinPeriode">Date de fin du contexte de période au quel potentiellement renseigner les informations</param>
		/// <param name="periodeEnglobante">Utilisé pour les recherchess par période sur des classes de périodicité différentes</param>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceParExpressionPourDates(string expression, Guid? instanceClasseMetierPeriodeInstanceOrigineId, EnumTypeDateApplication? periodicite, DateTime dateDebutPeriode, DateTime dateFinPeriode, bool periodeEnglobante)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>>();

			var noeudBr = VerifierSiExpressionInstanceClasseMetierDePeriodicite(expression, instanceClasseMetierPeriodeInstanceOrigineId, periodicite);
			result.Merge(noeudBr);

			if (result.IsSuccess)
			{
				// On considère que dans le cas d'expression saisie sur un format date, il faut récupérer la liste des éléments sur la période pour chaque date
				result.MergeAll(_fournisseurValeurs.ObtenirListeInstanceClasseMetierPourDates(noeudBr.Value, instanceClasseMetierPeriodeInstanceOrigineId, periodicite, dateDebutPeriode, dateFinPeriode, periodeEnglobante));
			}

			return result;
		}

		/// <summary>
		/// Renseigne toutes les données et valeurs sur une instance de classe métier avec les valeurs initialisés.
		/// Si les relations n'existent pas pour la périodicité donnée, on les crée et on les renseigne avec les données initialisés.
		/// Si les relations existent alors on les renseigne aussi avec les données initialisés.
		/// </summary>
		/// <param name="instanceClasseMetier">Instances à renseigner avec les valeurs initialisés</param>
		public BusinessResult<InstanceClasseMetier> RenseignerValeurInitialisation(InstanceClasseMetier instanceClasseMetier)
		{
			var result = new BusinessResult<InstanceClasseMetier>();

			// The instance must be registered in the provider before its values and relations are
			// filled recursively.
			result.Merge(_fournisseurValeurs.AjouterInstance(instanceClasseMetier));
			if (!result.IsSuccess)
			{
				return result;
			}

			result.Merge(InstanceClasseMetierRules.RenseignerToutesValeurInitialisationRecursif(instanceClasseMetier, _fournisseurValeurs));
			if (result.IsSuccess)
			{
				result.Value = instanceClasseMetier;
			}

			return result;
		}

		/// <summary>
		/// Applique les changements sur les données de paramètre pour les expressions et valeurs considérés.
		/// </summary>
		/// <param name="instanceThis"></param>
		/// <param name="listeExpressionDonneeValeur"></param>
		public BusinessResult<HashSet<Guid>> ValoriserListeDonneePourInstance(InstanceClasseMetier instanceThis, IEnumerable<Tuple<string, string>> listeExpressionDonneeValeur)
		{
			var result = new BusinessResult<HashSet<Guid>> { Value = new HashSet<Guid>() };

			foreach (var expressionDonneeValeur in listeExpressionDonneeValeur)
			{
				var idenifiantInstancesModifiees = ValoriserDonneePourInstance(instanceThis, expressionDonneeValeur.Item1, expressionDonneeValeur.Item2);
				result.Merge(idenifiantInstancesModifiees);
				
				if (!result.IsSuccess)
				{
					break;
				}

				// The ids of changed instances are collected into a set, so an instance changed by
				// several entries appears once.
				result.Value.AddRange(idenifiantInstancesModifiees.Value.Select(icm => icm.InstanceClasseMetierPeriodeInstanceId));
			}

			return result;
		}


		/// <summary>
		/// Enregistre, dans l'ordre indiqué par les dépendances, les listes d'instances passées en paramètre.
		/// </summary>
		/// <param name="listeInstancesAjoutees"></param>
		/// <param name="listeInstancesModifiees"></param>
		/// <param name="listeInstancesSupprimeesId"></param>
		/// <param name="listeRelationAjoute"></param>
		/// <param name="listeRelationIdSupprime"></param>
		/// <returns>Résultat fonctionnel.</returns>
		public BusinessResult EnregistrerListeInstanceClasseMetierAPlat(IEnumerable<InstanceClasseMetier> listeInstancesAjoutees, IEnumerable<InstanceClasseMetier> listeInstancesModifiees,
			IEnumerable<Guid> listeInstancesSupprimeesId, IEnumerable<InstanceRelationClasseMetier> listeRelationAjoute, IEnumerable<InstanceRelationClasseMetier> listeRelationIdSupprime)
		{
			var result = _fournisseurValeurs.EnregistrerListeInstanceClasseMetierAPlat(listeInstancesAjoutees, listeInstancesModifiees,
				listeInstancesSupprimeesId, listeRelationAjoute, listeRelationIdSupprime);

			// Deleted instances are dropped from memory only after the save succeeded. After a
			// failed save they stay cached.
			if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeInstancesSupprimeesId))
			{
				result.Merge(_fournisseurValeurs.SupprimerListeInstance(new HashSet<Guid>(listeInstancesSupprimeesId)));
			}

			return result;
		}

		/// <summary>
		/// Enregistrer une listes d'InstanceClasseMetier avec une liste d'ajout, une de modification et une de suppression
		/// </summary>
		/// <param name="instancesAjoutees"></param>
		/// <param name="instancesModifiees"></param>
		/// <param name="instancesSupprimees"></param>
		public BusinessResult EnregistrerListeInstanceClasseMetier(List<InstanceClasseMetier> instancesAjoutees, List<InstanceClasseMetier> instancesModifiees, List<InstanceClasseMetier> instancesSupprimees)
		{
			var result = EnregistrerListeInstanceClasseMetierInternal(instancesAjoutees, instancesModifiees, instancesSupprimees);

			// Same ordering rule: persist first, then remove the deleted instances from the
			// provider by their period instance id.
			if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(instancesSupprimees))
			{
				result.Merge(_fournisseurValeurs.SupprimerListeInstance(new HashSet<Guid>(instancesSupprimees.Select(i => i.InstanceClasseMetierPeriodeInstanceId))));
			}

			return result;
		}

		/// <summary>
		/// Ajoute une instance de classe métier dans le fournisseur de valeurs.
		/// </summary>
		/// <param name="instanceClasseMetier">L'instance de classe à ajouter.</param>
		/// <returns>Résultat fonctionnel de la méthode.</returns>
		public BusinessResult AjouterInstanceClasseMetier(InstanceClasseMetier instanceClasseMetier)
		{
			var list = new List<InstanceClasseMetier>(1) { instanceClasseMetier };

			return EnregistrerListeInstanceClasseMetier(list, null, null);
		}

		/// <summary>
		/// Met à jour une instance de classe métier dans le fournisseur de valeurs.
		/// </summary>
		/// <param name="instanceClasseMetier">L'instance de classe à ajouter.</param>
		/// <returns>Résultat fonctionnel de la méthode.</returns>
		public BusinessResult MettreAJourInstanceClasseMetier(InstanceClasseMetier instanceClasseMetier)
		{
			var list = new List<InstanceClasseMetier>(1) { instanceClasseMetier };

			return EnregistrerListeInstanceClasseMetier(null, list, null);
		}

		/// <summary>
		/// Obtiens une instance de classe métier selon la classe des paramètres et son code classe. Null si aucun objet n'est trouvé.
		/// </summary>
		/// <param name="perimetre">Le périmètre de l'instance demandée.</param>
		/// <param name="codeClasse">Le code de l'instance demandée.</param>
		/// <returns>Les car caractéristiques de l'instance trouvé, null si aucun objet n'est trouvé.</returns>
		public BusinessResult<InstanceClasseMetier> ObtenirInstanceClasseMetier(string perimetre, string codeClasse)
		{
			var result = new BusinessResult<InstanceClasseMetier>();
			var classeMetierId = _fournisseurValeurs.FournisseurParametrage.ObtenirClasseMetierId(new ElementParametrable(perimetre, codeClasse), _fournisseurValeurs.Contexte);
			result.Merge(classeMetierId);
			if (result.IsSuccess && !classeMetierId.Value.IsNullOrEmpty())
			{
				var instancesClasseMetier = _fournisseurValeurs.ObtenirListeInstanceClasseMetier(classeMetierId.Value.Value);
				result.Merge(instancesClasseMetier);

				if (result.IsSuccess && instancesClasseMetier.Value != null)
				{
					if (instancesClasseMetier.Value.Count > 1)
					{
						// Ambiguity here uses error code -1 and names the perimeter and class code
						// in its message.
						result.AddError(-1, string.Format(CultureInfo.InvariantCulture, "Le critère de recherche n'est pas assez discriminant (Classe : {0}-{1})", perimetre, codeClasse));
					}
					else
					{
						result.Value = instancesClasseMetier.Value.FirstOrDefault();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Associe une instance de classe métier avec une autre.
		/// </summary>
		/// <param name="instanceMere">Instance de la classe parent</param>
		/// <param name="instanceFille">Instance de la classe enfant</param>
		/// <param name="codeRelation">Libellé de la relation entre les classes</param>
		public BusinessResult<InstanceClasseMetier> AssocierInstances(InstanceClasseMetier instanceMere, InstanceClasseMetier instanceFille, string codeRelation)
		{
			var result = new BusinessResult<InstanceClasseMetier>();

			var definitionClasseBr = _fournisseurValeurs.FournisseurParametrage.ObtenirDefinitionClasse(instanceMere.ClasseId, _fournisseurValeurs.Contexte);
			result.Merge(definitionClasseBr);

			if (result.IsSuccess)
			{
				var relationClasse = definitionClasseBr.Value.ListeRelationClasseMetier.FirstOrDefault(
					r => Equals(r.ClasseMetierEnfantId, instanceFille.ClasseId) && string.Equals(r.Libelle, codeRelation, StringComparison.OrdinalIgnoreCase));

				if (relationClasse != null)
				{
					if (instanceMere.InstancesFilles == null)
					{
						instanceMere.InstancesFilles = new Dictionary<Guid, List<InstanceClasseMetier>>();
					}

					if (!instanceMere.InstancesFilles.ContainsKey(relationClasse.Id))
					{
						instanceMere.InstancesFilles.Add(relationClasse.Id, new List<InstanceClasseMetier>());
					}

					// A child already present under this relation, compared by period instance id,
					// is not added a second time.
					if (!instanceMere.InstancesFilles[relationClasse.Id].Exists(x => x.InstanceClasseMetierPeriodeInstanceId.IsEqual(instanceFille.InstanceClasseMetierPeriodeInstanceId)))
					{
						instanceMere.InstancesFilles[relationClasse.Id].Add(instanceFille);
					}

					// Maj des liste de relations pour InstanceMère
					var relationMereCreee = new List<InstanceRelationClasseMetier>()
					{
						new InstanceRelationClasseMetier { Id = Guid.NewGuid(), RelationClasseMetierId = relationClasse.Id, InstanceClasseMetierParentId = instanceMere.Id, InstanceClasseMetierEnfantId = instanceFille.Id }
					};
					result.Merge(_fournisseurValeurs.EnregistrementSuiteChargement(null, null, null, relationMereCreee));
				}
				else
				{
					// A missing relation is only a warning. The call still succeeds and returns
					// the mother unchanged.
					result.AddWarning(-1, "La relation \"" + codeRelation + "\" n'existe pas entre les 2 classes spécifiées");
				}

				result.Value = instanceMere;
			}

			return result;
		}

		/// <summary>
		/// Supprime les données parmétrage (les classes, les formulaires, etc.) d'un menu 
		/// </summary>
		/// <param name="identifiantMenu">Identifiant du menu</param>
		public BusinessResult SupprimerProcessusPourMenuId(string identifiantMenu)
		{
			var result = SupprimerProcessusPourMenuIdInternal(identifiantMenu);

			if (result.IsSuccess)
			{
				// The provider cache is emptied after a successful deletion, so menu data removed
				// from storage is not served from memory.
				FournisseurValeurs.InvaliderCache();
			}

			return result;
		}

		/// <summary>
		/// Supprime de la mémoire les instances et les relations passées en paramètres.
		/// </summary>
		/// <param name="listeInstanceExterneId"></param>
		/// <param name="listeInstanceIdASupprimer"></param>
		/// <param name="listeInstanceRelationASupprimer"></param>
		public BusinessResult SupprimerListeInstanceExterneId(IEnumerable<Guid> listeInstanceExterneId, ICollection<Guid> listeInstanceIdASupprimer, ICollection<InstanceRelationClasseMetier> listeInstanceRelationASupprimer)
		{
			var result = new BusinessResult();

			var ids = _fournisseurValeurs.SupprimerListeInstanceExterneId(listeInstanceExterneId);
			result.Merge(ids);

			if (result.IsSuccess && ids.Value != null)
			{
				listeInstanceIdASupprimer.AddRange(ids.Value.Item1);
				listeInstanceRelationASupprimer.AddOrReplaceRange(ids.Value.Item2, InstanceClasseMetierRules.ObtenirComparateurInstanceRelationClasseMetier());
			}

			return result;
		}

		/// <summary>
		/// Retourne une liste d'instances à partir des identifiants d'instances spécifiés en entrée.
		/// </summary>
		/// <param name="listeInstanceExterneId">Identifiants des instances à retourner.</param>
		/// <returns>Résultat fonctionnel.</returns>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstancePourListeInstanceExterneId(IEnumerable<Guid> listeInstanceExterneId)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>>();

			var instancesIdBr = _fournisseurValeurs.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneId(listeInstanceExterneId);
			result.Merge(instancesIdBr);
			if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(instancesIdBr.Value))
			{
				result.MergeAll(_fournisseurValeurs.ObtenirListeInstanceClasseMetier(instancesIdBr.Value));
			}

			return result;
		}

		/// <summary>
		/// Permet de modifier la période associée à certaines instances de classes métiers (équivalent du modifier période de PR_Defs)
		/// </summary>
		/// <param name="dicoContexteListeInstanceAModifier">Dictionnaire des contextes vers les instances à modifier - Modifie la période des éléments concernés.</param>
		public BusinessResult ModifierPeriodeListeInstance(Dictionary<ContexteTravail, List<InstanceClasseMetier>> dicoContexteListeInstanceAModifier)
		{
			var result = new BusinessResult();
			foreach (var kvp in dicoContexteListeInstanceAModifier)
			{
				// Each dictionary entry temporarily switches to its own context, loaded in Read
				// mode.
				var contexteBr = InitialiserContexte(kvp.Key, EnumTypeChargementExercice.Read);
				result.Merge(contexteBr);
				if (!result.IsSuccess)
				{
					break;
				}

				using (contexteBr.Value)
				{
					// Instances with no period instance id are ignored. The others are grouped so
					// each target period is applied once, to all its instances together.
					foreach (var periodeGrp in kvp.Value.Where(i => i.PeriodeInstanceId.HasValue).GroupBy(i => i.PeriodeInstanceId.Value))
					{
						result.Merge(_fournisseurValeurs.ModifierPeriodeInstanceIdListeInstance(periodeGrp, periodeGrp.Key));
						if (!result.IsSuccess)
						{
							break;
						}
					}

					// A failure leaves both loops. The using block still restores the context that
					// was in place before.
					if (!result.IsSuccess)
					{
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Supprimer l'instance de classe métier recursivement. (Ordre de suppression : Des enfants au parent)
		/// </summary>
		/// <param name="instanceClasseMetier">L'instance de classe métier à supprimer</param>
		public BusinessResult SupprimerInstanceClasseMetierRecursive(InstanceClasseMetier instanceClasseMetier)
		{
			// On supprime récursivement pour ne pas avoir des instances en null
			var result = SupprimerInstanceClasseMetierRecursiveInternal(instanceClasseMetier);

			if (result.IsSuccess)
			{
				// On supprime dans l'autre sens, du parent vers les enfants, pour pouvoir supprimer les relations et donc ne pas laisser des relations vers des instances qui n'existe plus
				result.Merge(_fournisseurValeurs.SupprimerInstance(instanceClasseMetier.InstanceClasseMetierPeriodeInstanceId));
			}

			// On retourne le résultat
			return result;
		}

		#endregion Accès aux fonctions du fournisseur de valeurs

		#region Valeurs

		/// <summary>
		/// Lit la valeur correspondante à l'expression (selon le contexte du gestionnaire additionnel de valeurs).
		/// </summary>
		/// <param name="expression">Expression à évaluer.</param>
		/// <param name="instanceMere">Instance d'origine permettant de gérer les concaténations d'instances distinctes.</param>
		public BusinessResult<object> LitValeurParExpression(string expression, InstanceClasseMetier instanceMere)
		{
			var result = new BusinessResult<object>();

			// On compile la formule
			var noeudBr = new Compilateur(new FournisseurParametrageCompilation(_fournisseurValeurs.FournisseurParametrage, _fournisseurValeurs.Contexte)).CompilerFormule(expression);
			result.Merge(noeudBr);

			if (result.IsSuccess)
			{
				var donneeDefinitionId = Guid.Empty;
				NoeudInstanceClasseOuNuple noeudInstanceAValoriser = null;

				if (noeudBr.Value is NoeudDonnee noeudDonnee)
				{
					donneeDefinitionId = noeudDonnee.Id;
					noeudInstanceAValoriser = noeudDonnee.InstancePorteuseAbsolue;
				}

				// The mother instance is registered in the provider before reading, so the read
				// can resolve it. A null mother yields a null id below.
				result.Merge(_fournisseurValeurs.AjouterInstance(instanceMere));
				if (!result.IsSuccess)
				{
					return result;
				}

				Guid? instanceClasseMetierIdParenAUtiliser = instanceMere?.InstanceClasseMetierPeriodeInstanceId;

				// The same id is passed both as the current instance and as the origin for paths
				// with two branches.
				result.MergeAll(_fournisseurValeurs.ObtenirValeur(instanceClasseMetierIdParenAUtiliser, instanceClasseMetierIdParenAUtiliser, noeudInstanceAValoriser, donneeDefinitionId));
				if (!result.IsSuccess)
				{
					// Every violation message is prefixed with the expression, so the failing
					// formula can be identified.
					foreach (var erreur in result.Violations)
					{
						erreur.Message = expression + " : " + erreur.Message;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Lit les valeur correspondantes aux expressions (selon le contexte du gestionnaire additionnel de valeurs)
		/// </summary>
		/// <param name="listeExpression">Liste des expressions à évaluer</param>
		/// <param name="typeChargement">Type de chargement à prendre en compte pour l'instance évaluée</param>
		public BusinessResult<Dictionary<string, object>> LireListeValeurParExpression(IEnumerable<string> listeExpression, EnumTypeChargementClasseParametree typeChargement)
		{
			var result = new BusinessResult<Dictionary<string, object>> { Value = new Dictionary<string, object>() };

			// Instances are cached per class across expressions, so each class is loaded only once
			// per call.
			var instanceClasseMetiers = new Dictionary<Guid, List<InstanceClasseMetier>>();

			var noeudsBr = CompilerListeFormuleParExpression(listeExpression);
			result.Merge(noeudsBr);
			if (!result.IsSuccess)
			{
				return result;
			}

			foreach (var noeud in noeudsBr.Value)
			{
				var noeudDonnee = noeud.Value as NoeudDonnee;
				var donneeId = noeudDonnee?.Id ?? Guid.Empty;
				var instancePorteuseAbsolue = noeudDonnee?.InstancePorteuseAbsolue;

				var critereBr = ClasseCorrespondACritere(instancePorteuseAbsolue, donneeId, typeChargement, _fournisseurValeurs);
				result.Merge(critereBr);
				if (!result.IsSuccess)
				{
					break;
				}

				// Expressions whose class does not match the requested load type are skipped
				// silently and are absent from the result.
				if (critereBr.Value)
				{
					var noeudInstanceAbsoluePile = instancePorteuseAbsolue.ConstruirePileCompilation().FirstOrDefault();
					if (noeudInstanceAbsoluePile != null)
					{
						var instanceBr = ObtenirInstanceMere(noeudInstanceAbsoluePile, instanceClasseMetiers);
						result.Merge(instanceBr);
						if (!result.IsSuccess)
						{
							break;
						}

						var valeurBr = _fournisseurValeurs.ObtenirValeur(instanceBr.Value?.InstanceClasseMetierPeriodeInstanceId, instanceBr.Value?.InstanceClasseMetierPeriodeInstanceId, instancePorteuseAbsolue, donneeId);
						result.Merge(valeurBr);
						if (result.IsSuccess)
						{
							result.Value.Add(noeud.Key, valeurBr.Value);
						}
					}
				}

				// Processing stops at the first failure, so the prefix is added only once, for the
				// expression that failed.
				if (!result.IsSuccess)
				{
					foreach (var erreur in result.Violations)
					{
						erreur.Message = noeud.Key + " : " + erreur.Message;
					}
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Ecrire la valeur correspondante à l'expression (selon le contexte du gestionnaire additionnel de valeurs).
		/// </summary>
		/// <param name="expression">Expression à évaluer.</param>
		/// <param name="valeur">Valeur à affecter à la donnée.</param>
		/// <param name="instanceMere">Instance d'origine permettant de gérer les concaténations d'instances distinctes.</param>
		public BusinessResult EcritValeurParExpression(string expression, object valeur, InstanceClasseMetier instanceMere)
		{
			var result = new BusinessResult();

			// On compile la formule
			var noeudBr = new Compilateur(new FournisseurParametrageCompilation(_fournisseurValeurs.FournisseurParametrage, _fournisseurValeurs.Contexte)).CompilerFormule(expression);
			result.Merge(noeudBr);

			if (result.IsSuccess)
			{
				var donneeDefinitionId = Guid.Empty;
				NoeudInstanceClasseOuNuple noeudInstanceAValoriser = null;

				if (noeudBr.Value is NoeudDonnee noeudDonnee)
				{
					donneeDefinitionId = noeudDonnee.Id;
					noeudInstanceAValoriser = noeudDonnee.InstancePorteuseAbsolue;
				}

				result.Merge(_fournisseurValeurs.AjouterInstance(instanceMere));
				if (!result.IsSuccess)
				{
					return result;
				}

				// A data item the instance does not carry returns no valued data. Nothing is
				// written and no error is raised.
				var dnBr = _fournisseurValeurs.ObtenirDonneeValorisee(instanceMere.InstanceClasseMetierPeriodeInstanceId, null, noeudInstanceAValoriser, donneeDefinitionId);
				result.Merge(dnBr);

				if (result.IsSuccess && dnBr.Value != null)
				{
					// Writing to frozen data is an error, and the value is then not assigned.
					if (dnBr.Value.EstFigee)
					{
						result.AddError(BusinessErrorKindsApplicationParametree.EcritureSurDonneeFigee, BusinessErrorResApplicationParametree.FigerDonnee.EcritureSurDonneeFigee, instanceMere.Perimetre, instanceMere.CodeClasse, dnBr.Value.CodeDonnee);
					}

					if (result.IsSuccess)
					{
						// Values written here are always marked as entered input.
						DonneeValoriseeRules.AffecterValeur(dnBr.Value, valeur, EnumTypeValeur.ValeurSaisie);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Ecrire la liste des valeurs correspondantes au expressions spécifiées (selon le contexte du gestionnaire additionnel de valeurs).
		/// </summary>
		/// <param name="listeDonnees">Liste des données expression et leurs valeurs associées.</param>
		/// <param name="instanceMere">Instance d'origine permettant de gérer les concaténations d'instances distinctes.</param>
		public BusinessResult EcritListeValeurParExpression(IEnumerable<KeyValuePair<string, object>> listeDonnees, InstanceClasseMetier instanceMere)
		{
			var result = new BusinessResult();

			// The instance is registered once for every write. Values assigned before a failing
			// entry stay applied, because nothing is rolled back.
			result.Merge(_fournisseurValeurs.AjouterInstance(instanceMere));
			if (!result.IsSuccess)
			{
				return result;
			}

			// On compile la formule
			var compilateur = new Compilateur(new FournisseurParametrageCompilation(_fournisseurValeurs.FournisseurParametrage, _fournisseurValeurs.Contexte));

			foreach (var donnee in listeDonnees)
			{
				var noeudBr = compilateur.CompilerFormule(donnee.Key);
				result.Merge(noeudBr);

				if (!result.IsSuccess)
				{
					break;
				}

				var donneeDefinitionId = Guid.Empty;
				NoeudInstanceClasseOuNuple noeudInstanceAValoriser = null;

				if (noeudBr.Value is NoeudDonnee noeudDonnee)
				{
					donneeDefinitionId = noeudDonnee.Id;
					noeudInstanceAValoriser = noeudDonnee.InstancePorteuseAbsolue;
				}

				var dnBr = _fournisseurValeurs.ObtenirDonneeValorisee(instanceMere.InstanceClasseMetierPeriodeInstanceId, null, noeudInstanceAValoriser, donneeDefinitionId);
				result.Merge(dnBr);

				if (result.IsSuccess && dnBr.Value != null)
				{
					if (dnBr.Value.EstFigee)
					{
						result.AddError(BusinessErrorKindsApplicationParametree.EcritureSurDonneeFigee, BusinessErrorResApplicationParametree.FigerDonnee.EcritureSurDonneeFigee, instanceMere.Perimetre, instanceMere.CodeClasse, dnBr.Value.CodeDonnee);
					}

					if (result.IsSuccess)
					{
						DonneeValoriseeRules.AffecterValeur(dnBr.Value, donnee.Value, EnumTypeValeur.ValeurSaisie);
					}
				}

				// The first compile, lookup or frozen-data error stops the remaining writes.
				if (!result.IsSuccess)
				{
						break;
				}
			}

			return result;
		}
		#endregion Valeurs

		#region Processus d'initialisation ou d'initialisation + affectation des valeurs

		/// <summary>
		/// Initialise la nouvelle instance de classe avec ou sans les valeurs initialisés (utilisation du gestionnaire de valeurs courant)
		/// </summary>
		/// <param name="perimetre">Périmètre de la classe à initialiser</param>
		/// <param name="codeClasse">Code de la classe à initialiser</param>
		/// <param name="instanceSansInitValeur">Saisir <c>true</c> si l'on souhaite bloquer l'initialisation des valeurs, <c>false</c> sinon.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public BusinessResult<InstanceClasseMetier> InitialiserEtEnregistrerNouvelleInstance(string perimetre, string codeClasse, bool instanceSansInitValeur)
		{
			var result = new BusinessResult<InstanceClasseMetier>();

			var classeMetierIdBr = _fournisseurValeurs.FournisseurParametrage.ObtenirClasseMetierId(new ElementParametrable() { SuffixePerimetre = perimetre, IdentifiantMetier = codeClasse }, _fournisseurValeurs.Contexte);
			result.Merge(classeMetierIdBr);

			if (result.IsSuccess && classeMetierIdBr.Value.HasValue)
			{
				var initialiserInstanceBr = InstanceClasseMetierRules.InitialiserNouvelleInstanceSansInitValeur(classeMetierIdBr.Value.Value, EnumProfondeurChargement.Parent, _fournisseurValeurs, null, null, _fournisseurValeurs.Contexte, true);
				result.Merge(initialiserInstanceBr);

				if (result.IsSuccess && initialiserInstanceBr.Value != null)
				{
					// The new instance is persisted before its initial values are filled in.
					result.Merge(AjouterInstanceClasseMetier(initialiserInstanceBr.Value));

					if (result.IsSuccess)
					{
						// When value initialisation is skipped, the saved instance is returned as
						// is. Otherwise the filled instance is returned.
						if (instanceSansInitValeur)
						{
							result.Value = initialiserInstanceBr.Value;
						}
						else
						{
							result.MergeAll(RenseignerValeurInitialisation(initialiserInstanceBr.Value));
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Initialise la nouvelle instance de classe fille avec ou sans les valeurs initialisés (utilisation du gestionnaire de valeurs courant)
		/// </summary>
		/// <param name="classeMetierFilleId">Classe métier fille à initialiser</param>
		/// <param name="relationId">Identifiant de la relation entre la classe métier mère et fille</param>
		/// <param name="instanceMere">Instance de la classe métier mère</param>
		/// <param name="instancesClassesAjoutees">Optionnel, liste d'instance à rajouter au gestionnaire de valeurs lorsqu'une nouvelle instance est créée.</param>
		/// <param name="listeRelationAjoutee">Optionnel, liste d'instance à rajouter au gestionnaire de valeurs lorsqu'une nouvelle instance est créée.</param>
		private BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstanceFille(Guid classeMetierFilleId, Guid relationId, InstanceClasseMetier instanceMere,
			Dictionary<Guid, InstanceClasseMetier> instancesClassesAjoutees, ICollection<InstanceRelationClasseMetier> listeRelationAjoutee)
		{
			var instanceBr = InstanceClasseMetierRules.InitialiserNouvelleInstance(classeMetierFilleId, instancesClassesAjoutees, listeRelationAjoutee, _fournisseurValeurs, true);

			if (instanceBr.IsSuccessAndNotNull)
			{
				// Ici on ne passe pas par les méthodes proposés par le FournisseurValeurs, car l'expression sur la nupleId implique que l'on pourrait en avoir 2 (via relation1 ou relation2)
				// on souhaite avoir les informations pour toutes les instances depuis la mère peu importe la relation, pour ne pas avoir à recalculer une meme valeur si elle a deux relations.
				//			=> Cependant comme il y a deux relations pour aller à l'instance fille, il doit y avoir 2 associations distinctes.
				_fournisseurValeurs.AjouterRelationInstances(relationId, instanceMere.InstanceClasseMetierPeriodeInstanceId, instanceBr.Value.InstanceClasseMetierPeriodeInstanceId);

				// Rule : ajout des instanceRelationClasseMetier sur l'instance mère
				listeRelationAjoutee.Add(new InstanceRelationClasseMetier
				{
					Id = Guid.NewGuid(),
					RelationClasseMetierId = relationId,
					InstanceClasseMetierParentId = instanceMere.Id,
					InstanceClasseMetierEnfantId = instanceBr.Value.Id
				});
			}

			return instanceBr;
		}

		/// <summary>
		/// Initialise la liste de nouvelles instances à partir d'un noeud.
		/// </summary>
		/// <param name="noeudInstanceClasseOuNuple">Le noeud à initialiser.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">Identifiant de l'instance de classe métier d'origine.</param>
		/// <param name="instancesClassesAjoutees">Dictionnaire servant à répertorié les instances créées.</param>
		/// <param name="listeRelationAjoutee">Liste servant à répertorié les InstanceRelationClasseMetier nouvellement créées</param>
		private BusinessResult<List<InstanceClasseMetier>> InitialiserListeNouvelleInstancePourExpressionCompilee(NoeudInstanceClasseOuNuple noeudInstanceClasseOuNuple,
			Guid? instanceClasseMetierPeriodeInstanceOrigineId, Dictionary<Guid, InstanceClasseMetier> instancesClassesAjoutees,
			ICollection<InstanceRelationClasseMetier> listeRelationAjoutee)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };

			// On ne peut pas initialiser les instances correspondant à des critères nuples
			if (noeudInstanceClasseOuNuple is NoeudInstanceNuple || noeudInstanceClasseOuNuple is NoeudInstanceNupleParRelation)
			{
				result.AddError(BusinessErrorKindsApplicationParametree.InitialisationNupleImpossible, BusinessErrorResApplicationParametree.Exploitation.InitialisationNupleImpossible, noeudInstanceClasseOuNuple.Id);
			}

			if (result.IsSuccess)
			{
				// Only plain class nodes and class-by-relation nodes create instances. Any other
				// node type returns an empty successful list.
				if (noeudInstanceClasseOuNuple is NoeudInstanceClasseMetier)
				{
					var expressionAvecParentObligatoireBr = _fournisseurValeurs.FournisseurParametrage.VerifierExistenceParentObligatoire(noeudInstanceClasseOuNuple.Id, _fournisseurValeurs.Contexte);
					result.Merge(expressionAvecParentObligatoireBr);

					if (result.IsSuccess)
					{
						// A class with a mandatory parent cannot be created alone. It must be
						// reached through a relation expression instead.
						if (expressionAvecParentObligatoireBr.Value)
						{
							result.AddError(BusinessErrorKindsApplicationParametree.InitialisationClasseAvecParentObligatoire, BusinessErrorResApplicationParametree.Exploitation.InitialisationClasseAvecParentObligatoire, noeudInstanceClasseOuNuple.Id);
						}
						else
						{
							result.MergeAndAddIfNotNull(InstanceClasseMetierRules.InitialiserNouvelleInstance(noeudInstanceClasseOuNuple.Id, instancesClassesAjoutees, listeRelationAjoutee, _fournisseurValeurs, true));
						}
					}
				}
				else if (noeudInstanceClasseOuNuple is NoeudInstanceClasseParRelation noeudInstanceClasseParRelation)
				{
					result.MergeAndAddRange(InitialiserListeNouvelleInstanceFillePourExpressionCompilee(noeudInstanceClasseParRelation, instanceClasseMetierPeriodeInstanceOrigineId, instancesClassesAjoutees, listeRelationAjoutee));
				}
			}

			return result;
		}

		/// <summary>
		/// Initialise la liste de nouvelles instances classe métier fille à partir d'un noeud.
		/// </summary>
		/// <param name="noeudInstanceClasseParRelation">Le noeud à initialiser.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">Identifiant de l'instance de classe métier d'origine.</param>
		/// <param name="instancesClassesAjoutees">Dictionnaire servant à répertorier les instances créées.</param>
		/// <param name="listeRelationAjoutee">Liste servant à répertorier les InstanceRelationClasseMetier nouvellement créées</param>
		private BusinessResult<List<InstanceClasseMetier>> InitialiserListeNouvelleInstanceFillePourExpressionCompilee(NoeudInstanceClasseParRelation noeudInstanceClasseParRelation,
			Guid? instanceClasseMetierPeriodeInstanceOrigineId, Dictionary<Guid, InstanceClasseMetier> instancesClassesAjoutees, ICollection<InstanceRelationClasseMetier> listeRelationAjoutee)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>>();

			var pileInstance = noeudInstanceClasseParRelation.ConstruirePileCompilation();

			// The element just before the last one in the compilation path is the parent level.
			// New children are created under every existing instance of that level, so the path
			// needs at least two elements. For example, with 3 existing parents, 3 children are
			// created.
			var instancesFillesBr = _fournisseurValeurs.ObtenirListeInstancesClasseMetierNonNupleParFormuleCompilee(pileInstance[pileInstance.Count - 2], instanceClasseMetierPeriodeInstanceOrigineId);
			result.Merge(instancesFillesBr);

			if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(instancesFillesBr.Value))
			{
				foreach (var instanceFille in instancesFillesBr.Value)
				{
					// The new child takes its class from the node and its relation from the node's
					// relation, so two relations to the same child class produce separate links.
					result.MergeAndAddIfNotNull(InitialiserNouvelleInstanceFille(noeudInstanceClasseParRelation.Id, noeudInstanceClasseParRelation.NoeudRelation.Id, instanceFille,
						instancesClassesAjoutees, listeRelationAjoutee));

					if (!result.IsSuccess)
					{
						break;
					}
				}
			}

			return result;
		}

		#endregion Processus d'initialisation ou d'initialisation + affectation des valeurs

		#region Figeage

		/// <summary>
		/// Défige les données pour l'événement spécifié.
		/// </summary>
		/// <param name="evenementFigeageDonnee">Evénement de figeage concerné</param>
		public BusinessResult DefigerDonneeParEvenement(EnumEvenementFigeageDonnee evenementFigeageDonnee)
		{
			var result = DefigerDonneeParEvenementInternal(evenementFigeageDonnee);

			if (result.IsSuccess)
			{
				// The cache is invalidated after a successful change to frozen state, so the
				// frozen flags are read again from storage.
				FournisseurValeurs.InvaliderCache();
			}

			return result;
		}

		/// <summary>
		/// Défige le processus d'un menu.
		/// </summary>
		/// <param name="identifiantMenu">Identifiant du menu</param>
		public BusinessResult DefigerProcessusPourMenuId(string identifiantMenu)
		{
			var result = DefigerProcessusPourMenuIdInternal(identifiantMenu);

			if (result.IsSuccess)
			{
				FournisseurValeurs.InvaliderCache();
			}

			return result;
		}

		/// <summary>
		/// Indique si le processus de l'arbre spécifié est figé.
		/// </summary>
		/// <param name="arbreId">Identifiant de l'arbre</param>
		public BusinessResult<bool> EstProcessusFigeDepuisArbreIdEtendu(Guid arbreId)
		{
			var result = EstProcessusFigeDepuisArbreIdEtenduInternal(arbreId);

			if (result.IsSuccess)
			{
				// This query also empties the provider cache when it succeeds.
				FournisseurValeurs.InvaliderCache();
			}

			return result;
		}

		/// <summary>
		/// Fige les données pour l'événement spécifié.
		/// </summary>
		/// <param name="evenementFigeageDonnee">Evénement de figeage concerné</param>
		public BusinessResult FigerDonneeParEvenement(EnumEvenementFigeageDonnee evenementFigeageDonnee)
		{
			var result = FigerDonneeParEvenementInternal(evenementFigeageDonnee);

			if (result.IsSuccess)
			{
				FournisseurValeurs.InvaliderCache();
			}

			return result;
		}

		/// <summary>
		/// Fige le processus d'un menu.
		/// </summary>
		/// <param name="identifiantMenu">Identifiant du menu</param>
		/// <param name="estEnMigration">Indique si le figeage a lieu pendant une migration</param>
		/// <param name="listeDonneeARecalculerId">Identifiants des données à recalculer</param>
		public BusinessResult FigerProcessusPourMenuId(string identifiantMenu, bool estEnMigration, IEnumerable<Guid> listeDonneeARecalculerId = null)
		{
			var result = FigerProcessusPourMenuIdInternal(identifiantMenu, estEnMigration, listeDonneeARecalculerId);

			if (result.IsSuccess)
			{
				FournisseurValeurs.InvaliderCache();
			}

			return result;
		}

		#endregion Figeage

		#region Evaluation des expressions

		/// <summary>
		/// Donne un dictionnaire d'expression et de valeur en ne prenant en compte que les noeuds respectant le prédicat.
		/// </summary>
		/// <param name="dicoExpression">Dictionnaire des expressions à évaluer</param>
		/// <param name="predicatNoeudAPrendreEncompte">Prédicat optionnel de sélection des noeuds</param>
		private BusinessResult<Dictionary<string, object>> ObtenirDicoValeurParExpression(Dictionary<string, ExpressionAEvaluer> dicoExpression, Predicate<Noeud> predicatNoeudAPrendreEncompte)
		{
			var result = new BusinessResult<Dictionary<string, object>>();

			var noeudsBr = CompilerListeExpressionAEvaluer(dicoExpression, null);
			result.Merge(noeudsBr);

			if (result.IsSuccess)
			{
				// With no predicate, the compiled dictionary is used as is. With one, only the
				// matching nodes are kept.
				var dicoNoeud = predicatNoeudAPrendreEncompte != null
					? noeudsBr.Value.Where(kvp => predicatNoeudAPrendreEncompte(kvp.Value)).ToDictionary(kvp => kvp.Key, kvp => kvp.Value)
					: noeudsBr.Value;

				result.MergeAll(ObtenirDicoValeurParExpressionCompilee(dicoNoeud, null, false));
			}

			return result;
		}

		/// <summary>
		/// Donne pour chaque instance le dictionnaire d'expression et de valeur en ne prenant en compte que les noeuds respectant le prédicat.
		/// </summary>
		/// <param name="dicoExpression">Dictionnaire des expressions à évaluer</param>
		/// <param name="listeInstance">Liste des instances à considérer</param>
		/// <param name="transcrireBooleens">Un booleen permettant de choisir si l'on souhaite ou non convertir les booléens de la BDD en booléens C#</param>
		/// <param name="predicatNoeudAPrendreEncompte">Prédicat optionnel de sélection des noeuds</param>
		private BusinessResult<Dictionary<Guid, IDictionary<string, object>>> ObtenirDicoValeurParExpressionSurListeInstance(Dictionary<string, ExpressionAEvaluer> dicoExpression, List<InstanceClasseMetier> listeInstance, bool transcrireBooleens, Predicate<Noeud> predicatNoeudAPrendreEncompte)
		{
			var result = new BusinessResult<Dictionary<Guid, IDictionary<string, object>>> { Value = new Dictionary<Guid, IDictionary<string, object>>() };

			// An empty list returns an empty dictionary before anything is compiled.
			if (listeInstance.Count == 0)
			{
				return result;
			}

			// Expressions are compiled against the class of the first instance, so every instance
			// in the list is expected to share that class.
			var classeMetierId = listeInstance.First().ClasseId;

			var noeudsBr = CompilerListeExpressionAEvaluer(dicoExpression, classeMetierId);
			result.Merge(noeudsBr);

			if (result.IsSuccess)
			{
				var dicoNoeud = predicatNoeudAPrendreEncompte != null
					? noeudsBr.Value.Where(kvp => predicatNoeudAPrendreEncompte(kvp.Value)).ToDictionary(kvp => kvp.Key, kvp => kvp.Value)
					: noeudsBr.Value;

				result.MergeAll(ObtenirDicoValeurParExpressionCompileeSurListeInstance(dicoNoeud, listeInstance, transcrireBooleens));
			}

			return result;
		}

		/// <summary>
		/// Evalue les expressions compilées pour chaque instance de la liste.
		/// </summary>
		/// <param name="dicoExpressionsCompilees">Dictionnaire des expressions compilées</param>
		/// <param name="listeInstance">Liste des instances à considérer</param>
		/// <param name="transcrireBooleens">Un booleen permettant de choisir si l'on souhaite ou non convertir les booléens de la BDD en booléens C#</param>
		private BusinessResult<Dictionary<Guid, IDictionary<string, object>>> ObtenirDicoValeurParExpressionCompileeSurListeInstance(Dictionary<string, Noeud> dicoExpressionsCompilees, List<InstanceClasseMetier> listeInstance, bool transcrireBooleens)
		{
			var result = new BusinessResult<Dictionary<Guid, IDictionary<string, object>>> { Value = new Dictionary<Guid, IDictionary<string, object>>() };

			foreach (var instance in listeInstance)
			{
				// Each instance is registered in the provider before it is evaluated.
				result.Merge(_fournisseurValeurs.AjouterInstance(instance));
				if (!result.IsSuccess)
				{
					break;
				}

				var valeursBr = ObtenirDicoValeurParExpressionCompilee(dicoExpressionsCompilees, instance.InstanceClasseMetierPeriodeInstanceId, transcrireBooleens);
				result.Merge(valeursBr);
				if (!result.IsSuccess)
				{
					break;
				}

				result.Value.Add(instance.InstanceClasseMetierPeriodeInstanceId, valeursBr.Value);
			}

			return result;
		}

		/// <summary>
		/// Evalue les expressions compilées pour l'instance spécifiée.
		/// </summary>
		/// <param name="dicoExpressionsCompilees">Dictionnaire des expressions compilées</param>
		/// <param name="instanceClasseMetierPeriodeInstanceId">Instance à considérer</param>
		/// <param name="transcrireBooleens">Un booleen permettant de choisir si l'on souhaite ou non convertir les booléens de la BDD en booléens C#</param>
		private BusinessResult<Dictionary<string, object>> ObtenirDicoValeurParExpressionCompilee(Dictionary<string, Noeud> dicoExpressionsCompilees, Guid? instanceClasseMetierPeriodeInstanceId, bool transcrireBooleens)
		{
			var result = new BusinessResult<Dictionary<string, object>> { Value = new Dictionary<string, object>() };

			foreach (var expressionCompilee in dicoExpressionsCompilees)
			{
				// A null compiled node is kept in the result with a null value, so the key stays
				// present.
				if (expressionCompilee.Value != null)
				{
					// Without an instance, an empty Guid stands for the current instance and the
					// origin is null.
					var valeurBr = FournisseurValeurRules.EvaluerFormule(expressionCompilee.Value, _fournisseurValeurs, instanceClasseMetierPeriodeInstanceId ?? Guid.Empty, instanceClasseMetierPeriodeInstanceId);
					result.Merge(valeurBr);
					if (!result.IsSuccess)
					{
						break;
					}

					result.Value.Add(expressionCompilee.Key, DonneesParametreesRules.ObtenirValeurDonneeValoriseePourTypeDonnee(expressionCompilee.Value.TypeNoeud, valeurBr.Value, transcrireBooleens));
				}
				else
				{
					result.Value.Add(expressionCompilee.Key, null);
				}
			}

			return result;
		}

		#endregion Evaluation des expressions

		#region Processus pour la valorisation de donnée via un système d'instance unique.

		/// <summary>
		/// Donne la liste des instances ayant potentiellement changées.
		/// </summary>
		/// <param name="instanceThis">L'instance à laquelle évaluer l'expression.</param>
		/// <param name="expressionDonneeAValoriser">L'expression spécifiant la liste des instances et la donnée à évaluer.</param>
		/// <param name="expressionValeur">L'expression à valoriser sur la donnée.</param>
		private BusinessResult<List<InstanceClasseMetier>> ValoriserDonneePourInstance(InstanceClasseMetier instanceThis, string expressionDonneeAValoriser, string expressionValeur)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };

			var noeudBr = ObtenirExpressionCompileeDeDonneeOuNupleAlimentablePourExpression(expressionDonneeAValoriser, instanceThis?.ClasseId);
			result.Merge(noeudBr);

			if (result.IsSuccess)
			{
				NoeudDonnee noeudDonnee = noeudBr.Value as NoeudDonnee;
				NoeudInstanceNupleParRelation noeudInstanceNupleParRelation = noeudBr.Value as NoeudInstanceNupleParRelation;

				NoeudInstanceClasseOuNuple noeudPourRecuperationInstance = null;
				Guid donneeOuRelationNupleId = Guid.Empty;
				// The expected type defaults to text and is replaced by the data definition type
				// or by NupleId.
				EnumTypeDonnee typeAttendu = EnumTypeDonnee.String;

				// On veut pouvoir valoriser une donnée suivant deux noeud différent :
				// le premier correspond à un noeud donnée
				//		=> On récupère les informations nécessaire pour valoriser la donnée
				if (noeudDonnee != null)
				{
					noeudPourRecuperationInstance = noeudDonnee.InstancePorteuseAbsolue;
					donneeOuRelationNupleId = noeudDonnee.Id;
					var dnBr = _fournisseurValeurs.FournisseurParametrage.ObtenirDonneeDefinition(noeudPourRecuperationInstance.Id, donneeOuRelationNupleId, _fournisseurValeurs.Contexte);
					result.Merge(dnBr);

					if (result.IsSuccess)
					{
						typeAttendu = dnBr.Value.TypeDonnee;
					}
				}
				// le second correspond à un noeud relation nuple par relation
				//		=> On récupère les informations nécessaire pour valoriser l'instance associé à la nuple, il n'y a qu'une spécificité, le type attendu peut-être que Nuple id (ici compris comme Guid)
				else if (noeudInstanceNupleParRelation != null)
				{
					noeudPourRecuperationInstance = noeudInstanceNupleParRelation.NoeudRelation.InstancePorteuseAbsolue;
					donneeOuRelationNupleId = noeudInstanceNupleParRelation.NoeudRelation.Id;
					typeAttendu = EnumTypeDonnee.InstanceNuple;
				}
				// sinon erreur : la donnée / n'existe pas / n'est pas valorisable
				else
				{
					result.AddError(BusinessErrorKindsApplicationParametree.ErreurDonneeDeFormuleNonModifiable, BusinessErrorResApplicationParametree.Exploitation.ErreurDonneeDeFormuleNonModifiable, expressionDonneeAValoriser);
				}

				// si on a les informations pour valoriser avec succès
				// on lance la valorisation de donnée sur les instances possibles
				if (result.IsSuccess)
				{
					result.MergeAll(ValoriserDonneePourInstance(instanceThis, noeudPourRecuperationInstance, donneeOuRelationNupleId, typeAttendu, expressionValeur));
				}
			}

			// On retourne la liste des instances impactées
			return result;
		}

		/// <summary>
		/// Donne la liste des instances ayant potentiellement changées.
		/// </summary>
		/// <param name="instanceThis">L'instance à laquelle évaluer l'expression.</param>
		/// <param name="noeudListeInstanceImpactee">Le noeud à valoriser</param>
		/// <param name="donneeOuRelationNupleId">Identifiant de la donnée ou de la relation nuple à valoriser</param>
		/// <param name="typeAttendu">Type de la donnée / relation nuple ayant comme identifiant, donneeOuRelationNupleId</param>
		/// <param name="expressionValeur">L'expression à valoriser sur la donnée.</param>
		private BusinessResult<List<InstanceClasseMetier>> ValoriserDonneePourInstance(InstanceClasseMetier instanceThis, NoeudInstanceClasseOuNuple noeudListeInstanceImpactee,
			Guid donneeOuRelationNupleId, EnumTypeDonnee typeAttendu, string expressionValeur)
		{
			// On récupère la liste des instances impactées pour la donnée à valoriser
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };
			var instancesFillesBr = _fournisseurValeurs.ObtenirListeInstancesClasseMetierNonNupleParFormuleCompilee(noeudListeInstanceImpactee, instanceThis?.InstanceClasseMetierPeriodeInstanceId);
			result.Merge(instancesFillesBr);

			if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(instancesFillesBr.Value))
			{
				// On vérifie après l'obtention de la liste d'instances car cette méthode dépend de la liste d'instance potentiellement modifiées
				// cela permet d'éviter des erreurs avec des classes à modifier potentiellement figées.
				var instanceAModifier = instancesFillesBr.Value.Where(icm => !icm.EstFigee && !icm.EstMappee);

				// Si la liste des instances à modifier est non vide, on continue, sinon on fait rien
				if (instanceAModifier.Any())
				{
					result.MergeAll(ValoriserDonneePourInstanceSurListeInstance(instanceThis, instanceAModifier, donneeOuRelationNupleId, typeAttendu, expressionValeur));
				}
			}

			// On retourne la liste des instances impactées
			return result;
		}

		/// <summary>
		/// Donne la liste des instances ayant potentiellement changées.
		/// </summary>
		/// <param name="instanceThis">L'instance à laquelle évaluer l'expression.</param>
		/// <param name="listeInstanceAModifier">La liste d'instance à valoriser</param>
		/// <param name="donneeOuRelationNupleId">Identifiant de la donnée ou de la relation nuple à valoriser</param>
		/// <param name="typeAttendu">Type de la donnée / relation nuple ayant comme identifiant, donneeOuRelationNupleId</param>
		/// <param name="expressionValeur">L'expression à valoriser sur la donnée.</param>
		private BusinessResult<List<InstanceClasseMetier>> ValoriserDonneePourInstanceSurListeInstance(InstanceClasseMetier instanceThis, IEnumerable<InstanceClasseMetier> listeInstanceAModifier,
			Guid donneeOuRelationNupleId, EnumTypeDonnee typeAttendu, string expressionValeur)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };

			// On compile l'expression pour avoir la formule à évaluer pour chaque instance
			var compilateur = new Compilateur(new FournisseurParametrageCompilation(_fournisseurValeurs.FournisseurParametrage, _fournisseurValeurs.Contexte));
			var noeudBr = compilateur.CompilerFormule(expressionValeur, typeAttendu, instanceThis?.ClasseId);
			result.Merge(noeudBr);

			// For a nuple target, the compiled value must designate the same child nuple as the
			// relation. Otherwise the entry is treated as an input mismatch.
			if (result.IsSuccess && typeAttendu == EnumTypeDonnee.InstanceNuple)
			{
				NoeudInstanceClasseOuNuple noeudInstanceClasseOuNuple = noeudBr.Value as NoeudInstanceClasseOuNuple;
				NoeudRelationNuple noeudRelationNuple = noeudBr.Value as NoeudRelationNuple;
				// The nuple id comes from either an instance node or a nuple relation node,
				// whichever the compiled value is.
				var nupleId = noeudInstanceClasseOuNuple?.Id ?? noeudRelationNuple.Id;

				var relationNuple = _fournisseurValeurs.FournisseurParametrage.ObtenirRelationNupleDepuisCache(donneeOuRelationNupleId);
				// Si l'on ne trouve pas la relation ou que la nuple fille détermine sur la relation est différente, il y a potentiellement une erreur de saisie, on retourne une erreur
				if (relationNuple == null || !relationNuple.NupleEnfantId.IsEqual(nupleId))
				{
					result.AddError(BusinessErrorKindsApplicationParametree.ErreurParametrage, BusinessErrorResApplicationParametree.Exploitation.NonCorrespondanceListeAValoriserListeValeur, expressionValeur);
				}
			}

			if (result.IsSuccess)
			{
				// Ensuite, on évalue la formule pour toutes les instances indiquées
				var evaluationBr = FournisseurValeurRules.EvaluerFormule(noeudBr.Value, _fournisseurValeurs, instanceThis?.InstanceClasseMetierPeriodeInstanceId ?? Guid.Empty, instanceThis?.InstanceClasseMetierPeriodeInstanceId);
				result.Merge(evaluationBr);

				if (result.IsSuccess)
				{
					// Enfin, on affecte le résultat aux instances que l'on a identifiés auparavant, on conserve ces instances car ce seront les seules à envoyer pour enregistrer les données en local
					foreach (var icm in listeInstanceAModifier)
					{
						if (ValoriserDonneeSurInstance(icm, donneeOuRelationNupleId, typeAttendu, evaluationBr.Value))
						{
							result.Value.Add(icm);
						}
					}

				}
			}

			// On retourne la liste des instances impactées
			return result;
		}

		/// <summary>
		/// Valorise une donnée pour une instance classe métier à partir de sa valeur, du type de la donnée et de son identifiant (qu'il soit un id de donnée ou bien de relation nuple)
		/// </summary>
		/// <param name="icm">L'instance de la classe métier dont il faut valoriser la donnée</param>
		/// <param name="donneeOuRelationNupleId">L'identifiant de la donnée ou de la relation nuple</param>
		/// <param name="typeAttendu">Le type de la donnée / relation nuple ayant comme id donneeOuRelationNupleId</param>
		/// <param name="valeurAAttribuer">La valeur ayant évalué à l'expression et donc qui doit être attribué à la donnée</param>
		/// <returns>Retourne vrai si il faut modifier l'état de l'instance considéré pour envoyer les informations en local</returns>
		private bool ValoriserDonneeSurInstance(InstanceClasseMetier icm, Guid donneeOuRelationNupleId, EnumTypeDonnee typeAttendu, object valeurAAttribuer)
		{
			bool instanceAModifier = false;

			if (typeAttendu == EnumTypeDonnee.InstanceNuple)
			{
				// A missing nuple relation entry is created on the instance before it is filled,
				// so this always marks the instance as changed.
				if (!icm.InstanceRelationNuples.TryGetValue(donneeOuRelationNupleId, out var instanceRelationNuple))
				{
					instanceRelationNuple = new InstanceRelationNuple
					{
						InstanceClasseMetierPeriodeInstanceId = icm.InstanceClasseMetierPeriodeInstanceId,
						RelationNupleId = donneeOuRelationNupleId
					};
					icm.InstanceRelationNuples.Add(donneeOuRelationNupleId, instanceRelationNuple);
				}

				// A value that is not a Guid gives a null line id.
				instanceRelationNuple.LigneNupleId = valeurAAttribuer as Guid?;
				instanceAModifier = true;
			}
			else
			{
				var donneeValorisee = icm.DonneesValorisees.FirstOrDefault(dv => dv.DonneeDefinitionId.IsEqual(donneeOuRelationNupleId));
				// Data absent from the instance is left alone, and the instance is not reported as
				// changed.
				if (donneeValorisee != null)
				{
					DonneeValoriseeRules.AffecterValeur(donneeValorisee, valeurAAttribuer, EnumTypeValeur.ValeurSaisie);
					instanceAModifier = true;
				}
			}

			return instanceAModifier;
		}

		#endregion Processus pour la valorisation de donnée via un système d'instance unique.

		#region Méthodes partagées utilisés par plusieurs processus

		/// <summary>
		/// Donne le noeud correspondant à l'expression spécifiée si il ne s'agit bien que d'une instance classe métier, non pas d'une donnée.
		/// </summary>
		/// <param name="expression">Expression de classe voulu.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceIdThis">Instance considéré pour évaluer l'expression.</param>
		private BusinessResult<NoeudInstanceClasseOuNuple> ObtenirExpressionCompileeDeInstanceClassePourExpression(string expression, Guid? instanceClasseMetierPeriodeInstanceIdThis)
		{
			var result = new BusinessResult<NoeudInstanceClasseOuNuple>();

			Guid? classeMetierIdThis = null;

			if (instanceClasseMetierPeriodeInstanceIdThis.HasValue)
			{
				var icm = ObtenirInstanceClasseMetier(instanceClasseMetierPeriodeInstanceIdThis.Value);
				result.Merge(icm);

				// An unknown origin instance is not an error. The expression is then compiled
				// without a reference class.
				if (result.IsSuccess && icm.Value != null)
				{
					classeMetierIdThis = icm.Value.ClasseId;
				}
			}

			if (result.IsSuccess)
			{
				// On compile la formule pour commencer à analyser cette formule pour savoir si elle correspond bien à une classe
				var compilateur = new Compilateur(new FournisseurParametrageCompilation(_fournisseurValeurs.FournisseurParametrage, _fournisseurValeurs.Contexte));
				var noeudBr = compilateur.CompilerFormule(expression, EnumTypeDonnee.InstanceClasseMetier, classeMetierIdThis);
				result.Merge(noeudBr);

				// Si l'on a réussi à correctement analyser l'expression
				// On vérifie si c'est bien uniquement d'une instance de classe métier et pas une donnée sur la classe désignée.
				if (noeudBr.IsSuccess)
				{
					// On test pour savoir si l'on a bien identifié une classe cible, pas une donnée
					var noeudInstance = NoeudRules.ObtenirNoeudInstanceClasseOuNupleDepuisExpression(noeudBr.Value);

					// Problème, l'expression ne correspond pas à une classe métier.
					if (noeudInstance == null)
					{
						result.AddError(BusinessErrorKindsApplicationParametree.FormuleNeDesignePasUneClasse, BusinessErrorResApplicationParametree.Exploitation.FormuleNeDesignePasUneClasse, expression);
					}
					else
					{
						result.Value = noeudInstance;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Donne le noeud correspondant à l'expression spécifiée si il ne s'agit bien que d'une instance classe métier, non pas d'une donnée.
		/// </summary>
		/// <param name="expression">Expression de classe voulu.</param>
		/// <param name="classeMetierId">Instance de référence à utiliser pour évaluer l'expression.</param>
		private BusinessResult<Noeud> ObtenirExpressionCompileeDeDonneeOuNupleAlimentablePourExpression(string expression, Guid? classeMetierId)
		{
			// On compile la formule pour commencer à analyser cette formule pour savoir si elle correspond bien à une classe
			var compilateur = new Compilateur(new FournisseurParametrageCompilation(_fournisseurValeurs.FournisseurParametrage, _fournisseurValeurs.Contexte));
			var noeudBr = compilateur.CompilerFormule(expression, null, classeMetierId);

			// S'il n'y a pas eu d'erreur, on va vérifier si la donnée est valide
			if (noeudBr.IsSuccess)
			{
				var estExpressionModifiable = false;

				if (noeudBr.Value is NoeudDonnee noeudDonnee)
				{
					// Virtual data is never writable.
					if (noeudDonnee is NoeudDonneeVirtuelle)
					{
						// On ne doit pas modifier une donnée virtuelle
						estExpressionModifiable = false;
					}
					else
					{
						// Entered data is writable unless its carrying instance is a nuple id.
						if (noeudDonnee is NoeudDonneeSaisie noeudDonneeSaisie && noeudDonneeSaisie.InstancePorteuseAbsolue.TypeNoeud != EnumTypeDonnee.InstanceNuple)
						{
							// Les données sont forçable par défaut
							estExpressionModifiable = true;
						}
						else if (noeudDonnee is NoeudDonneeCalculee noeudDonneeCalculee)
						{
							var donneeBr = _fournisseurValeurs.FournisseurParametrage.ObtenirDonneeDefinition(noeudDonneeCalculee.InstancePorteuseAbsolue.Id, noeudDonneeCalculee.Id, _fournisseurValeurs.Contexte);
							noeudBr.Merge(donneeBr);

							if (noeudBr.IsSuccess)
							{
								// Permet de savoir si on a le droit de valoriser cette donnée ou non
								estExpressionModifiable = donneeBr.Value.EstForcable;
							}
						}
						else if (noeudDonnee is NoeudRelationClasseOuNuple)
						{
							// Il s'agit d'une relation nuple par relation ou une relation, dans tous les cas, on ne peut valoriser que des nuples, on valorise pas les relations.
							estExpressionModifiable = true;
						}
					}
				}
				else if (noeudBr.Value is NoeudInstanceNupleParRelation)
				{
					// Un noeud Nuple version numéro est forcément considérablement une donnée
					estExpressionModifiable = true;
				}

				// A node that does not designate writable data turns the result into an error,
				// keeping the expression for the message.
				if (noeudBr.IsSuccess && !estExpressionModifiable)
				{
					noeudBr.AddError(BusinessErrorKindsApplicationParametree.ErreurDonneeDeFormuleNonModifiable, BusinessErrorResApplicationParametree.Exploitation.ErreurDonneeDeFormuleNonModifiable, expression);
				}
			}

			return noeudBr;
		}

		/// <summary>
		/// <para>Vérifie si l'instance de classe soulevée par l'expression correspond bien à la périodicité filtrée.</para>
		/// <para>Original : VerifierSiEnclosGereLaClasseParDate</para>
		/// </summary>
		/// <param name="expression">Expression de la classe voulant avoir.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">Instance considéré pour évaluer l'expression.</param>
		/// <param name="periodicite">La périodicité qu'il faut comparé avec la périodicité de l'instance déterminé à partir de l'expression.</param>
		private BusinessResult<NoeudInstanceClasseOuNuple> VerifierSiExpressionInstanceClasseMetierDePeriodicite(string expression, Guid? instanceClasseMetierPeriodeInstanceOrigineId, EnumTypeDateApplication? periodicite)
		{
			// Expression est compilé pour avoir sa périodocité
			var noeudsBr = ObtenirExpressionCompileeDeInstanceClassePourExpression(expression, instanceClasseMetierPeriodeInstanceOrigineId);
			if (!noeudsBr.IsSuccess)
			{
				return noeudsBr;
			}

			// On test si la périodicité est identique
			if (periodicite != null)
			{
				var periodiciteClasseBr = ObtenirPeriodiciteClasse(noeudsBr.Value.Id);
				noeudsBr.Merge(periodiciteClasseBr);

				if (noeudsBr.IsSuccess && periodiciteClasseBr.Value != periodicite)
				{
					noeudsBr.AddError(BusinessErrorKindsApplicationParametree.PeriodiciteClasseDifferenteAttendu, BusinessErrorResApplicationParametree.Exploitation.PeriodiciteClasseDifferenteAttendu, EnumHelper.GetResourceString(periodiciteClasseBr.Value), EnumHelper.GetResourceString(periodicite.Value));
				}
			}

			return noeudsBr;
		}

		/// <summary>
		/// Donne l'instance de classe métier correspondant à l'identifiant spécifié.
		/// </summary>
		/// <param name="instanceClasseMetierPeriodeInstanceId">Identifiant de l'instance demandée.</param>
		private BusinessResult<InstanceClasseMetier> ObtenirInstanceClasseMetier(Guid instanceClasseMetierPeriodeInstanceId)
		{
			return _fournisseurValeurs.ObtenirInstanceClasseMetier(instanceClasseMetierPeriodeInstanceId);
		}

		/// <summary>
		/// Donne la périodicité de la classe métier spécifiée.
		/// </summary>
		/// <param name="classeMetierId">Identifiant de la classe métier.</param>
		private BusinessResult<EnumTypeDateApplication> ObtenirPeriodiciteClasse(Guid classeMetierId)
		{
			var result = new BusinessResult<EnumTypeDateApplication>();

			var definitionClasseBr = _fournisseurValeurs.FournisseurParametrage.ObtenirDefinitionClasse(classeMetierId, _fournisseurValeurs.Contexte);
			result.Merge(definitionClasseBr);

			if (result.IsSuccess)
			{
				result.Value = definitionClasseBr.Value.ClasseMetier.Periodicite;
			}

			return result;
		}

		#region Filtre instance clase métier

		/// <summary>
		/// Vérifier si la donnée valoriser de l'instance spécifié corresponds aux critères de valorisation de classes paramètrées.
		/// </summary>
		/// <param name="cheminInstance">Chemin de l'instance soulevée par la donnée.</param>
		/// <param name="donneeId">L'identifiant de la donnée à valoriser.</param>
		/// <param name="critereClasseParametree">Type de chargement de classes paramètrées avec lesquels doivent correspondre les classes au chemin spécifié.</param>
		/// <param name="fournisseur">Le fournisseur de valeurs à utilisé pour déterminer le caractère booléen éventuellement mappé de la formule calcul associé.</param>
		/// <remarks>
		/// Nécessaire pour les applications affichant tout potentiellement affichant plusieurs dataset
		/// avec des classes gérés par le paramétrage altérant la structure de la base de données.
		/// </remarks>
		private static BusinessResult<bool> ClasseCorrespondACritere(NoeudInstanceClasseOuNuple cheminInstance, Guid donneeId, EnumTypeChargementClasseParametree critereClasseParametree, FournisseurValeursBase fournisseur)
		{
			var result = new BusinessResult<bool>();

			// Si l'on cherche pas de classe paramétrée 
			if (critereClasseParametree == EnumTypeChargementClasseParametree.None)
			{
				result.Value = false;
			}
			else if (critereClasseParametree == EnumTypeChargementClasseParametree.All)
			{
				result.Value = true;
			}
			else
			{
				var chargement = EnumTypeChargementClasseParametree.None;

				// Paths without mapping are always treated as local data.
				if (cheminInstance is INoeudMappage)
				{
					// On regarde si la classe n'est pas mappée directement
					var classesMappeesBr = ObtenirInstanceClasseMappee(cheminInstance, fournisseur);

					// Si on obtient pas les classes mappées correspondant, alors on ne prends pas en compte l'instance
					if (classesMappeesBr == null || !classesMappeesBr.Any())
					{
						result.Value = false;
					}
					// Sinon, on va regarder si la formule calcul est mappée ou local
					else
					{
						bool? estQueryable = null;
						var donneeParametreeBr = FournisseurParametrageRules.ObtenirFormuleCompilee(fournisseur.FournisseurParametrage, cheminInstance.Id, donneeId, EnumTypeFormule.Calcul, fournisseur.Contexte.DatePeriodiciteProcessus, fournisseur.Contexte);
						result.Merge(donneeParametreeBr);

						if (result.IsSuccess && donneeParametreeBr.Value != null)
						{
							if (donneeParametreeBr.Value.FormuleCalcul.EstFormuleDonneeMappee())
							{
								// The mapped element name comes from a constant operand. When
								// there is none, or the name is unknown, the load type stays None.
								if (((NoeudUnaire)donneeParametreeBr.Value.FormuleCalcul).Fils is NoeudConstant noeudConstant)
								{
									estQueryable = classesMappeesBr.GetIsQueryable(noeudConstant.Valeur as string);
								}

								if (estQueryable == null)
								{
									chargement = EnumTypeChargementClasseParametree.None;
								}
								else
								{
									// Queryable mapped data counts as Remote, the rest as Mapped,
									// and unmapped formulas as Local.
									chargement = (estQueryable == true) ? EnumTypeChargementClasseParametree.Remote : EnumTypeChargementClasseParametree.Mapped;
								}
							}
							else
							{
								chargement = EnumTypeChargementClasseParametree.Local;
							}
						}
					}
				}
				else
				{
					chargement = EnumTypeChargementClasseParametree.Local;
				}

				// On retourne si oui ou non il y a le chargement désiré
				result.Value = (chargement & critereClasseParametree) != 0;
			}

			return result;
		}

		/// <summary>
		/// Obtient les classes ayant été mappés à partir du chemin de l'instance spécifié et de la classe retourné à partir de cette méthode.
		/// </summary>
		/// <param name="cheminInstance">Chemin de l'instance soulevé par la donnée.</param>
		/// <param name="fournisseur">Le fournisseur de valeurs à interroger pour obtenir les classes mappé.</param>
		/// <returns>Les classes mappées correspondant au chemin spécifié sinon <c>NULL</c>.</returns>
		private static IEnumerable<object> ObtenirInstanceClasseMappee(NoeudInstanceClasseOuNuple cheminInstance, FournisseurValeursBase fournisseur)
		{
			var chemin = cheminInstance.ConstruirePileCompilation();
			IEnumerable<object> classesMappees = null;

			foreach (var noeud in chemin)
			{
				if (noeud is NoeudInstanceClasseMetierMappage noeudInstanceClasseMetierMappee)
				{
					classesMappees = fournisseur.ObtenirClasseMappee(noeudInstanceClasseMetierMappee.TypeClasseMappage, noeudInstanceClasseMetierMappee.NomElementCorrespondant);
				}
				else if (noeud is NoeudInstanceClasseParRelationMappage noeudInstanceClasseParRelationMappee && noeudInstanceClasseParRelationMappee.NoeudRelation is NoeudRelationClasseMetierMappage noeudRelationclasseMetierMappee)
				{
					// On a besoin d'obtenir les enfants de ces classes pour procéder à l'analyse de la classe si nécessaire
					var classesEnfantMappees = classesMappees.GetChildren(noeudRelationclasseMetierMappee.NomElementCorrespondant);
					// When a relation has no mapped children, the parent's mapped classes are kept
					// for the remaining steps.
					if (classesEnfantMappees != null && classesEnfantMappees.Any())
					{
						classesMappees = classesEnfantMappees;
					}
				}
			}

			return classesMappees;
		}

		#endregion Filtre instance clase métier

		/// <summary>
		/// Donne le dictionnaire associant chaque expression demandée avec son noeud (à partir du fournisseur de valeurs).
		/// </summary>
		/// <param name="listeExpression">Liste des expressions des noeuds demandés.</param>
		protected BusinessResult<Dictionary<string, Noeud>> CompilerListeFormuleParExpression(IEnumerable<string> listeExpression)
		{
			return CompilerListeFormuleParExpression(listeExpression, null);
		}

		/// <summary>
		/// Donne le dictionnaire associant chaque expression demandée avec son noeud (à partir du fournisseur de valeurs).
		/// </summary>
		/// <param name="listeExpression">Liste des expressions des noeuds demandés.</param>
		/// <param name="classeMetierIdThis">Identifiant de la classe métier prise en compte pour la compilation.</param>
		protected BusinessResult<Dictionary<string, Noeud>> CompilerListeFormuleParExpression(IEnumerable<string> listeExpression, Guid? classeMetierIdThis)
		{
			var result = new BusinessResult<Dictionary<string, Noeud>> { Value = new Dictionary<string, Noeud>() };

			var compilateur = new Compilateur(new FournisseurParametrageCompilation(_fournisseurValeurs.FournisseurParametrage, _fournisseurValeurs.Contexte));
			foreach (var expression in listeExpression)
			{
				// Unlike the evaluation variant, this compilation stops at the first failing
				// expression.
				var noeud = compilateur.CompilerFormule(expression, null, classeMetierIdThis);
				result.Merge(noeud);

				if (!result.IsSuccess)
				{
					break;
				}

				// Add throws on a repeated expression, so the expressions must be distinct.
				result.Value.Add(expression, noeud.Value);
			}

			return result;
		}

		/// <summary>
		/// Donne un dictionnaire associant chaque expression demandée avec le noeud correspondant.
		/// </summary>
		protected BusinessResult<Dictionary<string, Noeud>> CompilerListeExpressionAEvaluer(Dictionary<string, ExpressionAEvaluer> dicoExpression, Guid? classeMetierIdThis)
		{
			var result = new BusinessResult<Dictionary<string, Noeud>> { Value = new Dictionary<string, Noeud>() };

			var compilateur = new Compilateur(new FournisseurParametrageCompilation(_fournisseurValeurs.FournisseurParametrage, _fournisseurValeurs.Contexte));
			var tryGetValueBr = new BusinessResult();
			foreach (var expressionAEvaluer in dicoExpression)
			{
				var noeud = compilateur.CompilerFormule(expressionAEvaluer.Value.Expression, expressionAEvaluer.Value.TypeAttendu, classeMetierIdThis);
				// Compile errors are collected while every expression is still attempted. Failing
				// expressions are absent from the dictionary, and all errors are reported
				// together.
				tryGetValueBr.Merge(noeud);

				if (noeud.IsSuccess)
				{
					result.Value.Add(expressionAEvaluer.Key, noeud.Value);
				}
			}

			result.Merge(tryGetValueBr);

			return result;
		}

		/// <summary>
		/// Donne une instance de classe métier mère.
		/// </summary>
		/// <param name="cheminInstance">CHemin de l'instance</param>
		/// <param name="instanceClasseMetiers">Dictionnaire des instances de classes déjà chargées</param>
		private BusinessResult<InstanceClasseMetier> ObtenirInstanceMere(NoeudInstanceClasseOuNuple cheminInstance, Dictionary<Guid, List<InstanceClasseMetier>> instanceClasseMetiers)
		{
			var result = new BusinessResult<InstanceClasseMetier>();

			//	Dans le cas d'une expresssion de classe Mappée
			//		=> on ne pas de classe mère
			if (!(cheminInstance is INoeudMappage))
			{
				var instancesBr = ObtenirListeInstanceClasseMetier(cheminInstance.Id, instanceClasseMetiers);
				result.Merge(instancesBr);

				if (result.IsSuccess && instancesBr.Value.Any())
				{
					instancesBr.MergeAll(InstanceClasseMetierRules.FiltrerListeInstance(instancesBr.Value, cheminInstance.CritereSelectionInstance, _fournisseurValeurs));
					result.Merge(instancesBr);

					if (result.IsSuccess && instancesBr.Value.Any())
					{
						// Among the instances left after filtering, the first one is taken and
						// registered in the provider.
						result.Value = instancesBr.Value.First();

						result.Merge(_fournisseurValeurs.AjouterInstance(result.Value));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Donne la liste des instaces de classe métier correspondant à une classe ou bien extrait le résultat du dictionnaire si déjà initialisé.
		/// </summary>
		/// <param name="classeMetierId">Id de la classe métier d'où obtenir la liste d'instances.</param>
		/// <param name="instanceClasseMetiers">Le dictionnaire des instances classe métier déjà chargés.</param>
		private BusinessResult<List<InstanceClasseMetier>> ObtenirListeInstanceClasseMetier(Guid classeMetierId, Dictionary<Guid, List<InstanceClasseMetier>> instanceClasseMetiers)
		{
			var result = new BusinessResult<List<InstanceClasseMetier>>();

			// Si la liste des instances à déjà chargés dans le dictionnaire, on la récupère
			if (instanceClasseMetiers.TryGetValue(classeMetierId, out var instancesClasse))
			{
				result.Value = instancesClasse;
			}
			// Si non, on va obtenir la liste des instances classe métier et on met à jour le dictionnaire avec la liste d'instances classe métier
			else
			{
				result.MergeAll(_fournisseurValeurs.ObtenirListeInstanceClasseMetier(classeMetierId));
				// Only a non-null list is cached, so a failed load is tried again on the next
				// call.
				if (result.IsSuccessAndNotNull)
				{
					instanceClasseMetiers.Add(classeMetierId, result.Value);
				}
			}

			return result;
		}

		#endregion Méthodes partagées utilisés par plusieurs processus

		#region Classes internes

		/// <summary>
		/// Mémorise le contexte courant du gestionnaire de valeurs et le restaure lors de la libération.
		/// </summary>
		protected class MemorisationContextTemporaire : IDisposable
		{
			private bool disposedValue;

			private readonly UtiliserValeursBase _utiliserValeursBase;

			private readonly ContexteTravail _contexteTravail;

			private readonly ContextePourFormuleOuValeur _contextePourFormuleOuValeur;

			public MemorisationContextTemporaire(UtiliserValeursBase utiliserValeursBase)
			{
				_utiliserValeursBase = utiliserValeursBase;
				_contexteTravail = utiliserValeursBase.ContexteSource;
				_contextePourFormuleOuValeur = utiliserValeursBase.Contexte;
			}

			protected virtual void Dispose(bool disposing)
			{
				// Dispose is idempotent. Only the first call restores the context.
				if (!disposedValue)
				{
					if (disposing)
					{
						// On restaure le contexte mémorisé
						new BusinessResult().Merge(_utiliserValeursBase.InitialiserContexteInternal(_contexteTravail, _contextePourFormuleOuValeur));
					}

					disposedValue = true;
				}
			}

			public void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}
		}

		#endregion Classes internes
	}
}
