using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Lanlavik;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ExpressionValorisation;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// This class creates the business-class instances required by the configured
	/// auto-instantiation rules when a screen or a tree opens. Saving, and the per-tree record of
	/// rules already run, are left to subclasses.
	/// </summary>
	public abstract class FournisseurInstanceClasseMetierBase
	{
		#region Classes imbriquées

		/// <summary>
		/// Objet contenant les données à passer pour déclencher une auto-instanciation.
		/// </summary>
		private class DonneesAutoInstanciation
		{
			/// <summary>
			/// Dictionnaire des instances par classe métiers (à remplir lors du déclenchement d'une auto-instanciation).
			/// </summary>
			public Dictionary<Guid, List<InstanceClasseMetier>> DicoInstancesClasses { get; set; }

			/// <summary>
			/// Dictionnaire des auto-instanciations à appliquer pour une instance, par clé d'instance.
			/// </summary>
			public Dictionary<InstanceClasseMetier, List<AutoInstanciationDecomposee>> CacheAutoInstanciationsParEntite { get; set; }

			/// <summary>
			/// L'événement déclencheur de l'auto-instanciation.
			/// </summary>
			public EnumTypeEvenementDeclencheur EvenementDeclencheur { get; set; }

			/// <summary>
			/// L'écran courant déclencheur de l'auto-instanciation.
			/// </summary>
			public Guid? EcranId { get; set; }

			/// <summary>
			/// L'arbre courant déclencheur de l'auto-instanciation.
			/// </summary>
			public Guid? ArbreId { get; set; }

			/// <summary>
			/// Liste des auto-instanciations à exclure du traitement.
			/// </summary>
			public List<Guid> ListeAutoInstanciationIdExclus { get; set; }

			/// <summary>
			/// Indique si la classe mappée est touchée par au moins une auto-instanciation.
			/// </summary>
			public bool ClasseMappeeImpactee { get; set; }

			/// <summary>
			/// Every collection starts empty and the mapped-class flag starts false, so a new event
			/// starts from a clean state.
			/// </summary>
			public DonneesAutoInstanciation(EnumTypeEvenementDeclencheur evenementDeclencheur, Guid? ecranId, Guid? arbreId)
			{
				DicoInstancesClasses = new Dictionary<Guid, List<InstanceClasseMetier>>();
				CacheAutoInstanciationsParEntite = new Dictionary<InstanceClasseMetier, List<AutoInstanciationDecomposee>>();
				EvenementDeclencheur = evenementDeclencheur;
				EcranId = ecranId;
				ArbreId = arbreId;
				ListeAutoInstanciationIdExclus = new List<Guid>();
				ClasseMappeeImpactee = false;
			}
		}

		/// <summary>
		/// Used to split the first-level pass into copying from existing instances and count-based
		/// mechanical creation.
		/// </summary>
		private enum EnumTypeAutoInstanciation : int
		{
			Mecanique,
			ParRecopie
		}

		#endregion Classes imbriquées

		#region Membres privés

		private readonly FournisseurValeursBase _fournisseurValeur;

		#endregion Membres privés

		#region Constructeur

		protected FournisseurInstanceClasseMetierBase(FournisseurValeursBase fournisseurValeur)
		{
			_fournisseurValeur = fournisseurValeur;
		}

		#endregion Constructeur

		#region Méthodes publiques

		public BusinessResult<InfosAutoInstanciation> AutoInstancierPourPremiereEntreeSurArbre(Guid arbreId, Guid instanceArbreId)
		{
			BusinessResult<InfosAutoInstanciation> resultat = new BusinessResult<InfosAutoInstanciation>();
			resultat.Value = new InfosAutoInstanciation();

			// On obtient la liste des instances à ajouter en autoInstanciation
			HashSet<InstanceClasseMetier> listeInstanceAAjouter = new HashSet<InstanceClasseMetier>(InstanceClasseMetierRules.ObtenirComparateurInstanceClasseMetier());
			HashSet<InstanceRelationClasseMetier> listeRelationAAjouter = new HashSet<InstanceRelationClasseMetier>(InstanceClasseMetierRules.ObtenirComparateurInstanceRelationClasseMetier());
			BusinessResult<bool> brClasseMappeeImpactee = ObtenirListeNouvelleInstancePourPremiereEntreeSurArbre(arbreId, instanceArbreId, ref listeInstanceAAjouter, ref listeRelationAAjouter);
			resultat.Merge(brClasseMappeeImpactee);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			resultat.Value.ClasseMappeeImpactee = brClasseMappeeImpactee.Value;
			// Saving happens only when at least one instance or relation was produced.
			if (!listeInstanceAAjouter.IsNullOrEmpty()
				|| !listeRelationAAjouter.IsNullOrEmpty())
			{
				resultat.Value.AutoInstanciation = true;
				resultat.Merge(EnregistrerListeInstance(listeInstanceAAjouter, listeRelationAAjouter, _fournisseurValeur.Contexte));
			}

			return resultat;
		}

		public BusinessResult<ContenuEcran> ObtenirListeInstancePourEcran(ParametrageEcran paramEcran, Guid ecranId, Guid classeMaitreId, int? nbPeriodePresente, EnumTypeModuleEcranTravail typeModule)
		{
			BusinessResult<ContenuEcran> resultat = new BusinessResult<ContenuEcran> { Value = new ContenuEcran() };
			resultat.Value.ListeInstanceClasseMaitre = new List<InstanceClasseMetier>();
			resultat.Value.DictionnaireSingletons = new Dictionary<InstanceClasseMetier, int>();
			DonneesAutoInstanciation donneesAutoInstanciation = new DonneesAutoInstanciation(EnumTypeEvenementDeclencheur.OuvertureEcranSaisie, ecranId, null);

			// On instancie les singletons déclencheurs impliqués
			HashSet<InstanceClasseMetier> listeInstanceAAjouter = new HashSet<InstanceClasseMetier>(InstanceClasseMetierRules.ObtenirComparateurInstanceClasseMetier());
			HashSet<InstanceRelationClasseMetier> listeRelationAAjouter = new HashSet<InstanceRelationClasseMetier>(InstanceClasseMetierRules.ObtenirComparateurInstanceRelationClasseMetier());
			BusinessResult<List<InstanceClasseMetier>> brAutoInstanciationSingletonsDecl = AutoInstancier(donneesAutoInstanciation, ref listeInstanceAAjouter, ref listeRelationAAjouter);
			resultat.Merge(brAutoInstanciationSingletonsDecl);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// On construit le contenu de l'écran à partir du paramétrage et des instances en base
			resultat.MergeAll(ObtenirContenuEcranPeriodeEnCours(donneesAutoInstanciation, classeMaitreId, typeModule, paramEcran, ref listeInstanceAAjouter, ref listeRelationAAjouter));
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// Construction de l'écran pour les instances des périodes précédentes
			if (nbPeriodePresente.HasValue)
			{
				resultat.Merge(AjouterContenuEcranPeriodesAnterieures(resultat.Value, nbPeriodePresente));
			}

			resultat.Value.ClasseMappeeImpactee = donneesAutoInstanciation.ClasseMappeeImpactee;

			// On applique l'éventuelle formule de sélection d'instance
			if (resultat.IsSuccess
				&& paramEcran.FormuleSelectionInstance != null)
			{
				BusinessResult<List<InstanceClasseMetier>> brFiltrerListeInstance = InstanceClasseMetierRules.FiltrerListeInstance(resultat.Value.ListeInstanceClasseMaitre, paramEcran.FormuleSelectionInstance, _fournisseurValeur);
				resultat.Merge(brFiltrerListeInstance);

				if (resultat.IsSuccess)
				{
					resultat.Value.ListeInstanceClasseMaitre = brFiltrerListeInstance.Value;
				}
			}

			// On enregistre en base les instances modifiées
			if (resultat.IsSuccess)
			{
				if (listeInstanceAAjouter.Count > 0
					|| listeRelationAAjouter.Count > 0)
				{
					resultat.Value.AutoInstanciation = true;
					resultat.Merge(EnregistrerListeInstance(listeInstanceAAjouter, listeRelationAAjouter, _fournisseurValeur.Contexte));
					if (resultat.IsSuccess)
					{
						// After saving, the new instances are read back by id so that the
						// reference values are filled on the stored state.
						BusinessResult<List<InstanceClasseMetier>> brObtenirListeInstanceAvecPortee = _fournisseurValeur.ObtenirListeInstanceClasseMetier(from icm in listeInstanceAAjouter
																																						select icm.InstanceClasseMetierPeriodeInstanceId);
						resultat.Merge(brObtenirListeInstanceAvecPortee);
						if (resultat.IsSuccess)
						{
							resultat.Merge(
								InstanceClasseMetierRules.RenseignerListeInstanceClasseMetierEtalon(
									brObtenirListeInstanceAvecPortee.Value, _fournisseurValeur)
							);
						}
					}
				}
			}

			return resultat;
		}

		/// <summary>
		/// Auto-instancie pour un singleton.
		/// </summary>
		/// <param name="classeMetierId">La classe pour laquelle on souhaite auto-instancier.</param>
		/// <param name="evenementDeclencheur">L'événement déclencheur.</param>
		/// <param name="ecranId">L'identifiant de l'écran.</param>
		/// <param name="arbreId">L'identifiant de l'arbre.</param>
		/// <returns></returns>
		public BusinessResult<InstanceClasseMetier> AutoInstancierUneInstance(Guid classeMetierId, EnumTypeEvenementDeclencheur evenementDeclencheur, Guid? ecranId, Guid? arbreId)
		{
			return this.AutoInstancierUneInstance(
				new DonneesAutoInstanciation(evenementDeclencheur, ecranId, arbreId),
				classeMetierId
			);
		}

		#endregion Méthodes publiques

		#region Méthodes Protected

		/// <summary>
		/// Returns the rule ids already run for this tree instance. They are excluded on the next
		/// opening.
		/// </summary>
		protected abstract BusinessResult<List<Guid>> ObtenirListeAutoInstanciationArbreId(Guid instanceArbreId, int domaineId, Guid dossierId);
		protected abstract BusinessResult AjouterAutoInstanciationArbreId(Guid instanceArbreId, IEnumerable<Guid> listeAutoInstanciationId, int domaineId, Guid dossierId);

		/// <summary>
		/// Called only when at least one instance or relation is to be added.
		/// </summary>
		protected abstract BusinessResult EnregistrerListeInstance(IEnumerable<InstanceClasseMetier> listeAAjouter, IEnumerable<InstanceRelationClasseMetier> listeRelationAAjouter, ContextePourFormuleOuValeur contexte);

		#endregion Méthodes Protected

		#region Méthodes privées

		#region A.I. sur arbre

		private BusinessResult<bool> ObtenirListeNouvelleInstancePourPremiereEntreeSurArbre(Guid arbreId, Guid instanceArbreId, ref HashSet<InstanceClasseMetier> listeInstanceAAjouter, ref HashSet<InstanceRelationClasseMetier> listeRelationAAjouter)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>();

			// On auto-instancie
			DonneesAutoInstanciation donneesAutoInstanciation = new DonneesAutoInstanciation(EnumTypeEvenementDeclencheur.OuvertureArbre, null, arbreId);
			BusinessResult<List<Guid>> brListeAutoinstanciationDejaAInstancier = ObtenirListeAutoInstanciationArbreId(instanceArbreId, _fournisseurValeur.Contexte.DomaineId, _fournisseurValeur.Contexte.DossierId);
			resultat.Merge(brListeAutoinstanciationDejaAInstancier);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// Rules already run for this tree instance are excluded, so opening the tree again
			// does not create their instances twice.
			donneesAutoInstanciation.ListeAutoInstanciationIdExclus = brListeAutoinstanciationDejaAInstancier.Value;
			resultat.Merge(AutoInstancier(donneesAutoInstanciation, ref listeInstanceAAjouter, ref listeRelationAAjouter));
			if (!resultat.IsSuccess)
			{
				return resultat;
			}
			resultat.Merge(AutoInstancierImplicitement(donneesAutoInstanciation, null, ref listeInstanceAAjouter, ref listeRelationAAjouter));
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			resultat.Value = donneesAutoInstanciation.ClasseMappeeImpactee;

			// On ajoute en base l'id de la météo s'il y en a une
			BusinessResult<List<AutoInstanciationPourUtilisation>> brAutoInstanciationMeteo = _fournisseurValeur.FournisseurParametrage.ObtenirListeAutoInstanciationPourEvenement(EnumTypeEvenementDeclencheur.OuvertureArbre, null, arbreId, _fournisseurValeur.Contexte);
			resultat.Merge(brAutoInstanciationMeteo);
			if (resultat.IsSuccess
				&& brAutoInstanciationMeteo.Value.Count > 0)
			{
				resultat.Merge(
					AjouterAutoInstanciationArbreId(instanceArbreId,
													from aipu in brAutoInstanciationMeteo.Value
													select aipu.Id,
													_fournisseurValeur.Contexte.DomaineId,
													_fournisseurValeur.Contexte.DossierId)
				);
			}

			return resultat;
		}

		/// <summary>
		/// A des fins de test unitaire uniquement !!!
		/// </summary>
		/// <param name="evenementDeclencheur"></param>
		/// <returns></returns>
		public BusinessResult<List<InstanceClasseMetier>> ObtenirListeNouvelleInstancePourEvenement(EnumTypeEvenementDeclencheur evenementDeclencheur, ref HashSet<InstanceClasseMetier> listeInstanceAAjouter, ref HashSet<InstanceRelationClasseMetier> listeRelationAAjouter)
		{
			// On auto-instancie
			DonneesAutoInstanciation donneesAutoInstanciation = new DonneesAutoInstanciation(evenementDeclencheur, null, null);
			BusinessResult<List<InstanceClasseMetier>> resultat = AutoInstancier(donneesAutoInstanciation, ref listeInstanceAAjouter, ref listeRelationAAjouter);
			if (resultat.IsSuccess)
			{
				resultat.MergeAndAddRange(AutoInstancierImplicitement(donneesAutoInstanciation, null, ref listeInstanceAAjouter, ref listeRelationAAjouter));
			}

			return resultat;
		}

		#endregion A.I. sur arbre

		#region A.I. sur événement

		private BusinessResult<List<InstanceClasseMetier>> AutoInstancier(DonneesAutoInstanciation donneesAutoInstanciation, ref HashSet<InstanceClasseMetier> listeInstanceAAjouter, ref HashSet<InstanceRelationClasseMetier> listeRelationAAjouter)
		{
			BusinessResult<List<InstanceClasseMetier>> resultat = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };

			// On obtient la liste des autoinstanciations déclenchées pour l'événement demandé
			BusinessResult<IEnumerable<AutoInstanciationPourUtilisation>> brAutoInstanciations = _fournisseurValeur.FournisseurParametrage.ObtenirListeAutoInstanciationPourEvenementEtClasseDeclencheuse(donneesAutoInstanciation.EvenementDeclencheur, null, donneesAutoInstanciation.EcranId, donneesAutoInstanciation.ArbreId, _fournisseurValeur.Contexte);
			resultat.Merge(brAutoInstanciations);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// On décompose les chemins d'auto-inst
			List<AutoInstanciationDecomposee> autoInstanciations = new List<AutoInstanciationDecomposee>();
			if (brAutoInstanciations.Value.Any())
			{
				autoInstanciations.AddRange(DecomposerCheminsAutoInstanciations(null, brAutoInstanciations.Value));
			}

			resultat.MergeAll(AutoInstancierPourEvenement(donneesAutoInstanciation, autoInstanciations, ref listeInstanceAAjouter, ref listeRelationAAjouter));

			return resultat;
		}

		/// <summary>
		/// Instanciation des instances par auto-instanciation.
		/// </summary>
		/// <param name="donneesAutoInstanciation">Les données d'auto-instanciation.</param>
		/// <param name="autoInstanciations">La liste des auto-instanciations à prendre en compte.</param>
		/// <param name="listeInstanceAAjouter">Le collection des instances impactées à ajouter.</param>
		/// <param name="listeRelationAAjouter">Le collection des relations impactées à ajouter.</param>
		/// <returns>Le résultat à jour des opérations, incluant les instances impactées à ajouter.</returns>
		private BusinessResult<List<InstanceClasseMetier>> AutoInstancierPourEvenement(DonneesAutoInstanciation donneesAutoInstanciation, List<AutoInstanciationDecomposee> autoInstanciations, ref HashSet<InstanceClasseMetier> listeInstanceAAjouter, ref HashSet<InstanceRelationClasseMetier> listeRelationAAjouter)
		{
			var resultat = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };

			// Complétion du dictionnaire des instances avec toutes les classes impliquées dans des chemins d'auto-inst relatifs à l'évenement demandé
			resultat.Merge(ObtenirListeInstanceClasseMetierACompleter(donneesAutoInstanciation, autoInstanciations));
			if (!resultat.IsSuccess)
			{
				return resultat;
			}
			List<InstanceClasseMetier> instancesEnBase = new List<InstanceClasseMetier>();
			// This snapshot is taken before any copying. It marks what already existed and is used
			// to purge existing instances from the lists to save.
			donneesAutoInstanciation.DicoInstancesClasses.Values.ForEach(l => instancesEnBase.AddRange(l));
			var instancesEnBaseEclate = EclateInstanceClasseMetierRules.EclaterListeInstanceClasseMetier(instancesEnBase);

			// Auto-instanciation par recopie
			BusinessResult brResultatRecopie = AutoInstancierPremierNiveau(donneesAutoInstanciation, autoInstanciations, EnumTypeAutoInstanciation.ParRecopie);
			resultat.Merge(brResultatRecopie);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			List<InstanceClasseMetier> instancesApresRecopie = new List<InstanceClasseMetier>();
			donneesAutoInstanciation.DicoInstancesClasses.Values.ForEach(l => instancesApresRecopie.AddRange(l));
			var instancesApresRecopieEclate = EclateInstanceClasseMetierRules.EclaterListeInstanceClasseMetier(instancesApresRecopie);

			// Les instances en premier niveau jouent le rôle de déclencheurs ou sont non-mecaniques.
			List<InstanceClasseMetier> bellaTroInstancierEnMecaniqueListe = new List<InstanceClasseMetier>();
			// This list is taken after the copy pass, so copied instances can also trigger rules.
			foreach (InstanceClasseMetier instanceDeclencheuse in instancesApresRecopie)
			{
				BusinessResult<bool> brInstanceMecanique = this.AutoInstancierInternal(donneesAutoInstanciation, instanceDeclencheuse);
				resultat.Merge(brInstanceMecanique);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}
				if (brInstanceMecanique.Value)
				{
					bellaTroInstancierEnMecaniqueListe.Add(instanceDeclencheuse);
					// The mapped-class flag is raised only by instances that actually caused a
					// mechanical creation, and it is never reset.
					donneesAutoInstanciation.ClasseMappeeImpactee = donneesAutoInstanciation.ClasseMappeeImpactee || instanceDeclencheuse.EstMappee;
				}
			}

			BusinessResult<List<InstanceClasseMetier>> brNonMecanique = AutoInstancierPremierNiveau(donneesAutoInstanciation, autoInstanciations, EnumTypeAutoInstanciation.Mecanique);
			resultat.Merge(brNonMecanique);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// On prend en compte les instances nouvellement non-mecaniques
			EclateInstanceClasseMetier bellaTroInstancierNonMecaniqueEclate;
			if (brNonMecanique.Value.Count > 0
			    || bellaTroInstancierEnMecaniqueListe.Count > 0)
			{
				// Instances that received mechanical children are merged with the newly created
				// first-level ones, then deduplicated against everything known after the copy
				// pass.
				var autreBellaTroInstancierNonMecaniqueEclate = EclateInstanceClasseMetierRules.EclaterListeInstanceClasseMetier(bellaTroInstancierEnMecaniqueListe.Union(brNonMecanique.Value));
				var brDoublons = PurgerDoublonsEtFusionnerEclates(autreBellaTroInstancierNonMecaniqueEclate, instancesApresRecopieEclate, true);
				resultat.Merge(brDoublons);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}
				bellaTroInstancierNonMecaniqueEclate = brDoublons.Value;
			}
			else
			{
				// With nothing new from the mechanical pass, the set after the copy pass is used
				// as it is.
				bellaTroInstancierNonMecaniqueEclate = instancesApresRecopieEclate;
			}

			// On recrée les grappes des instances non-mécaniques qui ont été impactées
			resultat.Value.AddRange(EclateInstanceClasseMetierRules.ReconstituerListeInstanceGrappee(bellaTroInstancierNonMecaniqueEclate));

			// On purge les instances qui viennent d'être auto-instanciées par recopie, mais pas par les instances fonctionnelles, et qui ne portent pas d'auto-instanciation non-mécanique.
			PurgerCommunAEclates(ref bellaTroInstancierNonMecaniqueEclate, instancesEnBaseEclate);

			// Ajout des instances et des relations trouvées dans les listes de paramètres passées en argument.
			if (bellaTroInstancierNonMecaniqueEclate.ListeInstanceClasseMetier.Count > 0
				|| bellaTroInstancierNonMecaniqueEclate.ListeInstanceRelationClasseMetier.Count > 0)
			{
				listeInstanceAAjouter.AddRange(bellaTroInstancierNonMecaniqueEclate.ListeInstanceClasseMetier);
				listeRelationAAjouter.AddRange(bellaTroInstancierNonMecaniqueEclate.ListeInstanceRelationClasseMetier);
			}

			if (resultat.IsSuccess)
			{
				// Every instance of the rebuilt list is added to the value provider, or completed
				// there, so that later formula evaluation sees it.
				foreach (InstanceClasseMetier icm in resultat.Value)
				{
					resultat.Merge(_fournisseurValeur.AjouterOuCompleterInstance(icm));
					if (!resultat.IsSuccess)
					{
						return resultat;
					}
				}
			}

			return resultat;
		}

		/// <summary>
		/// Auto-instanciation de premier niveau
		/// </summary>
		/// <param name="donneesAutoInstanciation">Les données d'auto-instanciation pour renseigner le dictionnaire des instances.</param>
		/// <param name="autoInstanciations">La liste des auto-instanciations à prendre en compte.</param>
		/// <param name="typeAutoInstanciationATraiter">Le type d'auto-instanciation à traiter.</param>
		/// <returns></returns>
		private BusinessResult<List<InstanceClasseMetier>> AutoInstancierPremierNiveau(DonneesAutoInstanciation donneesAutoInstanciation, List<AutoInstanciationDecomposee> autoInstanciations, EnumTypeAutoInstanciation typeAutoInstanciationATraiter)
		{
			BusinessResult<List<InstanceClasseMetier>> brResultat = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };

			// On récupère uniquement les informations sur la classes à instancier
			foreach (AutoInstanciationDecomposee autoI in
				autoInstanciations.Where(ai => ai.NoeudsChemin.Count == 1 && !donneesAutoInstanciation.ListeAutoInstanciationIdExclus.Contains(ai.AutoInstanciationId)))
			{
				if (autoI.NoeudsChemin[0] is NoeudInstanceClasseMetier noeudInstanceClasseMetier)
				{
					Guid classeAInstancierId = noeudInstanceClasseMetier.Id;

					if (typeAutoInstanciationATraiter == EnumTypeAutoInstanciation.Mecanique)
					{
						// The dictionary entry is created here so that the count above and later
						// lookups see a list even when the class had no instances yet.
						if (!donneesAutoInstanciation.DicoInstancesClasses.TryGetValue(classeAInstancierId, out var listeInstances))
						{
							listeInstances = new List<InstanceClasseMetier>();
							donneesAutoInstanciation.DicoInstancesClasses.Add(classeAInstancierId, listeInstances);
						}

						if (autoI.NoeudCondition.TypeNoeud == EnumTypeDonnee.InstanceNuple)
						{
							brResultat.MergeAndAddRange(AutoInstancierPremierNiveauSelonNuple(autoI.NoeudCondition, classeAInstancierId, donneesAutoInstanciation));
							if (!brResultat.IsSuccess)
							{
								return brResultat;
							}
						}
						else if (autoI.NoeudCondition.TypeNoeud == EnumTypeDonnee.Formule)
						{
							BusinessResult<object> brNbInstance = FournisseurValeurRules.EvaluerFormule(autoI.NoeudCondition, _fournisseurValeur, Guid.Empty);
							brResultat.Merge(brNbInstance);
							if (!brResultat.IsSuccess)
							{
								return brResultat;
							}

							if (NumericHelperBrameRio.TenterObtenirPartieEntiere(brNbInstance.Value, out int nbInstance)
								&& nbInstance > 0)
							{
								// The loop only tops up the class's instance list to the formula
								// result. For example, with 1 existing instance and a result of 3,
								// 2 are created.
								for (int i = listeInstances.Count; i < nbInstance; i++)
								{
									brResultat.MergeAndAddIfNotNull(this.InitialiserNouvelleInstanceAvecGestionAutoInstanciation(classeAInstancierId, donneesAutoInstanciation, null, null));
									if (!brResultat.IsSuccess)
									{
										return brResultat;
									}
								}
							}
						}
					}
					else if (autoI.NoeudCondition.TypeNoeud == EnumTypeDonnee.NupleNonRepertorie)
					{
						BusinessResult<List<InstanceClasseMetier>> brObtenirListeInstanceSource = _fournisseurValeur.ObtenirListeInstancesClasseMetierNonNupleParFormuleCompilee(autoI.NoeudCondition);
						brResultat.Merge(brObtenirListeInstanceSource);
						if (!brResultat.IsSuccess)
						{
							return brResultat;
						}

						var brAutoInstancier = AutoInstancierParRecopie(donneesAutoInstanciation, classeAInstancierId, brObtenirListeInstanceSource.Value);
						brResultat.Merge(brAutoInstancier);
						if (!brResultat.IsSuccess)
						{
							return brResultat;
						}
					}
				}
			}

			return brResultat;
		}

		/// <summary>
		/// Auto-instanciation de premier niveau dans le cas où la classe à auto-instancier est une grappe+nuple.
		/// </summary>
		/// <param name="noeudCondition">Le noeud portant le chemin compilé pour l'auto-instanciation.</param>
		/// <param name="classeAInstancierId">L'id de la classe à instancier.</param>
		/// <param name="donneesAutoInstanciation">Le conteneur de données sur l'auto-instanciation en cours de traitement.</param>
		/// <returns></returns>
		private BusinessResult<List<InstanceClasseMetier>> AutoInstancierPremierNiveauSelonNuple(Noeud noeudCondition, Guid classeAInstancierId, DonneesAutoInstanciation donneesAutoInstanciation)
		{
			BusinessResult<List<InstanceClasseMetier>> resultat = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };

			// On recherche la liste des instances existantes pour la classe à instancier
			if (!donneesAutoInstanciation.DicoInstancesClasses.TryGetValue(classeAInstancierId, out List<InstanceClasseMetier> listeInstances))
			{
				listeInstances = new List<InstanceClasseMetier>();
			}

			BusinessResult<DefinitionClasse> brDefinitionClasse = _fournisseurValeur.FournisseurParametrage.ObtenirDefinitionClasse(classeAInstancierId, _fournisseurValeur.Contexte);
			resultat.Merge(brDefinitionClasse);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// On récupère la date à prendre en compte en fonction de la première instance trouvée ou à défaut de la classe
			BusinessResult<DateTime> brDateAPrendreEnCompte = new BusinessResult<DateTime>();
			// The date comes from the first existing instance. Without one, it comes from the
			// current period of the class's own periodicity.
			if (!listeInstances.IsNullOrEmpty())
			{
				brDateAPrendreEnCompte.MergeAll(InstanceClasseMetierRules.ObtenirDateAPrendreEnCompte(listeInstances.First(), _fournisseurValeur.FournisseurParametrage, _fournisseurValeur.Contexte));
			}
			else
			{
				var brPeriodeInstanceEnCours = _fournisseurValeur.FournisseurPeriode.ObtenirPeriodeInstanceEnCours(brDefinitionClasse.Value.ClasseMetier.Periodicite);
				resultat.Merge(brPeriodeInstanceEnCours);
				if (resultat.IsSuccess)
				{
					brDateAPrendreEnCompte.MergeAll(InstanceClasseMetierRules.ObtenirDateAPrendreEnCompte(brPeriodeInstanceEnCours.Value.DateDebut, brPeriodeInstanceEnCours.Value.DateFin, brDefinitionClasse.Value.ClasseMetier.Periodicite, _fournisseurValeur.Contexte));
				}
			}
			resultat.Merge(brDateAPrendreEnCompte);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// On obtient le chemin évalué
			BusinessResult<Noeud> brCheminEvalue = EvaluateurChemin.ObtenirCheminEvaluation(noeudCondition, _fournisseurValeur, Guid.Empty);
			resultat.Merge(brCheminEvalue);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			if (brCheminEvalue.Value is NoeudInstanceNuple noeudNuple)
			{
				// Utilisateur de la tour
				BusinessResult<List<InstanceNuple>> brInstanceNuple = _fournisseurValeur.ObtenirListeInstanceNuple(noeudNuple.Id, brDateAPrendreEnCompte.Value, false, NoeudRules.ObtenirListeManipulations(noeudNuple));
				resultat.Merge(brInstanceNuple);
				if (resultat.IsSuccess)
				{
					// The number of instances is raised to the number of rows in the tuple tower.
					// With 4 rows and 1 existing instance, 3 are created with no row reference.
					for (int i = listeInstances.Count; i < brInstanceNuple.Value.Count; i++)
					{
						resultat.MergeAndAddIfNotNull(this.InitialiserNouvelleInstanceAvecGestionAutoInstanciation(classeAInstancierId, donneesAutoInstanciation, null, null));
						if (!resultat.IsSuccess)
						{
							return resultat;
						}
					}
				}
			}
			else
			{
				NoeudInstanceNupleParRelation noeudNupleParRelation = brCheminEvalue.Value as NoeudInstanceNupleParRelation;
				NoeudRelationNuple noeudRelationNuple;
				// Utilisation de $_RELATION
				if (noeudNupleParRelation != null)
				{
					noeudRelationNuple = noeudNupleParRelation.NoeudRelation as NoeudRelationNuple;
				}
				// Utilisation de $_CLE
				else
				{
					noeudRelationNuple = brCheminEvalue.Value as NoeudRelationNuple;
				}

				if (noeudRelationNuple != null)
				{
					// Le noeud est sur la classe à instancier
					if (GuidHelper.IsEqual(noeudRelationNuple.InstancePorteuseAbsolue.Id, classeAInstancierId))
					{
						RelationNuplePourUtilisation relationNuple = brDefinitionClasse.Value.ListeRelationNuple.FirstOrDefault(rn => GuidHelper.IsEqual(rn.Id, noeudRelationNuple.Id));

						// Instances existantes sur lesquelles il y a de nouvelles références de Nuple
						// On récupère toutes les instances de la tour
						BusinessResult<List<InstanceNuple>> brInstanceNuple = _fournisseurValeur.ObtenirListeInstanceNuple(relationNuple.NupleEnfantId, brDateAPrendreEnCompte.Value, false, NoeudRules.ObtenirListeManipulations(noeudNupleParRelation));
						resultat.Merge(brInstanceNuple);
						if (resultat.IsSuccess)
						{
							foreach (InstanceNuple ligneNuple in brInstanceNuple.Value)
							{
								// Unlike the count-based branches, this one creates one instance
								// for each row not yet referenced, and links it to that row.
								if (!listeInstances.Any(icm => GuidHelper.IsEqual(icm.InstanceRelationNuples[noeudRelationNuple.Id].LigneNupleId, ligneNuple.Id)))
								{
									resultat.MergeAndAddIfNotNull(this.InitialiserNouvelleInstanceAvecGestionAutoInstanciation(classeAInstancierId, donneesAutoInstanciation, relationNuple.Id, ligneNuple.Id));
									if (!resultat.IsSuccess)
									{
										return resultat;
									}
								}
							}
						}
					}
					else
					{
						// Le noeud est sur la relation vers la classe à instancier
						var relationNuple = _fournisseurValeur.FournisseurParametrage.ObtenirRelationNupleDepuisCache(noeudRelationNuple.Id);
						Guid nupleEnfantId;
						if (relationNuple == null)
						{
							BusinessResult<Guid> brNupleEnfantId = _fournisseurValeur.FournisseurParametrage.ObtenirNupleEnfantId(noeudRelationNuple.Id, _fournisseurValeur.Contexte);
							resultat.Merge(brNupleEnfantId);
							if (!resultat.IsSuccess)
							{
								return resultat;
							}
							nupleEnfantId = brNupleEnfantId.Value;
						}
						else
						{
							nupleEnfantId = relationNuple.NupleEnfantId;
						}

						// On récupère toutes les instances de la tour
						var brInstanceNuple = _fournisseurValeur.ObtenirListeInstanceNuple(nupleEnfantId, brDateAPrendreEnCompte.Value, false, NoeudRules.ObtenirListeManipulations(noeudNupleParRelation));
						resultat.Merge(brInstanceNuple);
						if (resultat.IsSuccess)
						{
							for (int i = listeInstances.Count; i < brInstanceNuple.Value.Count; i++)
							{
								resultat.MergeAndAddIfNotNull(this.InitialiserNouvelleInstanceAvecGestionAutoInstanciation(classeAInstancierId, donneesAutoInstanciation, null, null));
								if (!resultat.IsSuccess)
								{
									return resultat;
								}
							}
						}
					}
				}
			}

			return resultat;
		}

		private BusinessResult<bool> AutoInstancierInternal(DonneesAutoInstanciation donneesAutoInstanciation, InstanceClasseMetier instanceDeclencheuse)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>() { Value = false };

			// Obtenir la liste des autoInstances déclenchées par la présence de l'instance mappée
			var brAutoInst = ObtenirListeAutoInstanciationPourClasseDeclencheuseEcran(donneesAutoInstanciation, instanceDeclencheuse.ClasseId, instanceDeclencheuse);
			resultat.Merge(brAutoInst);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// Gérer les auto-inst déclenchées par les instances filles
			foreach (var kvp in instanceDeclencheuse.InstancesFilles)
			{
				foreach (var instanceFille in kvp.Value)
				{
					resultat.Merge(ReporterAutoInstanciationsSurEntiteEnCache(donneesAutoInstanciation, instanceFille, instanceDeclencheuse, kvp.Key, brAutoInst.Value.Where(ai => ai.NoeudsChemin.Count > 1)));
					if (!resultat.IsSuccess)
					{
						return resultat;
					}

					var brAutoInstLoc = AutoInstancierInternal(donneesAutoInstanciation, instanceFille);
					resultat.Merge(brAutoInstLoc);
					if (!resultat.IsSuccess)
					{
						return resultat;
					}

					// The result is true if this instance or any descendant needed at least one
					// mechanical creation.
					resultat.Value |= brAutoInstLoc.Value;
				}
			}

			// Obtenir la date à prendre en considération dans les périodicités
			var brDatePourPeriodicite = InstanceClasseMetierRules.ObtenirDateAPrendreEnCompte(instanceDeclencheuse, _fournisseurValeur.FournisseurParametrage, _fournisseurValeur.Contexte);
			resultat.Merge(brDatePourPeriodicite);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// Parcourir chaque auto-instanciation de premier niveau
			foreach (AutoInstanciationDecomposee autoInstanciation in brAutoInst.Value.Where(ai => ai.NoeudsChemin.Count == 1 && !donneesAutoInstanciation.ListeAutoInstanciationIdExclus.Contains(ai.AutoInstanciationId)))
			{
				if (autoInstanciation.NoeudsChemin[0] is NoeudInstanceClasseParRelation noeudInstance)
				{
					BusinessResult<DefinitionClasse> brDefinitionClasseCompilee = _fournisseurValeur.FournisseurParametrage.ObtenirDefinitionClasse(instanceDeclencheuse.ClasseId, _fournisseurValeur.Contexte);
					resultat.Merge(brDefinitionClasseCompilee);
					if (!resultat.IsSuccess)
					{
						return resultat;
					}
					DefinitionClasse definitionClasseCompilee = brDefinitionClasseCompilee.Value;
					var relation = definitionClasseCompilee.ListeRelationClasseMetier.FirstOrDefault(rcm => GuidHelper.IsEqual(rcm.Id, noeudInstance.NoeudRelation.Id));
					if (relation != null && !EnumCardinaliteHelper.EstUnitaire(relation.CardinaliteEnfant))
					{
						// An empty child list is created for the relation, so the count used below
						// starts at zero. The creation path also adds to this list, so the key
						// must exist.
						if (!instanceDeclencheuse.InstancesFilles.ContainsKey(noeudInstance.NoeudRelation.Id))
						{
							instanceDeclencheuse.InstancesFilles.Add(noeudInstance.NoeudRelation.Id, new List<InstanceClasseMetier>());
						}

						if (autoInstanciation.NoeudCondition.TypeNoeud == EnumTypeDonnee.InstanceNuple)
						{
							BusinessResult<bool> brInstanceExistanteAjoutee = AutoInstancierInternalSelonNuple(autoInstanciation.NoeudCondition, instanceDeclencheuse, relation, donneesAutoInstanciation, brAutoInst.Value);
							resultat.Merge(brInstanceExistanteAjoutee);
							if (!resultat.IsSuccess)
							{
								return resultat;
							}

							resultat.Value |= brInstanceExistanteAjoutee.Value;
						}
						else if (autoInstanciation.NoeudCondition.TypeNoeud == EnumTypeDonnee.Formule)
						{
							BusinessResult<object> brNombreInstance = FournisseurValeurRules.EvaluerFormule(autoInstanciation.NoeudCondition, _fournisseurValeur, instanceDeclencheuse.InstanceClasseMetierPeriodeInstanceId, instanceDeclencheuse.InstanceClasseMetierPeriodeInstanceId);
							resultat.Merge(brNombreInstance);
							if (!resultat.IsSuccess)
							{
								return resultat;
							}

							// A formula result with no integer part, or a result of zero or less,
							// creates nothing.
							if (NumericHelperBrameRio.TenterObtenirPartieEntiere(brNombreInstance.Value, out int nbInstance)
								&& nbInstance > 0)
							{
								// The loop tops the children up to the count given by the formula
								// and never removes any. With 2 children and a formula result of
								// 5, 3 are created. With a result of 2 or less, none are.
								for (int i = instanceDeclencheuse.InstancesFilles[noeudInstance.NoeudRelation.Id].Count; i < nbInstance; i++)
								{
									resultat.Merge(this.InitialiserNouvelleInstanceAvecGestionAutoInstanciation(relation.ClasseMetierEnfantId, donneesAutoInstanciation, instanceDeclencheuse, noeudInstance.NoeudRelation.Id, brAutoInst.Value, null, null));
									if (!resultat.IsSuccess)
									{
										return resultat;
									}

									resultat.Value = true;
								}
							}
						}
					}
				}
			}

			// This instance's cache entry is dropped once its own rules and its children have been
			// handled. The cache only needs to live while the entity is being processed.
			SupprimerCacheAutoInstanciationsPourEntite(donneesAutoInstanciation, instanceDeclencheuse);

			return resultat;
		}

		private BusinessResult<bool> AutoInstancierInternalSelonNuple(Noeud noeudCondition, InstanceClasseMetier instanceDeclencheuse, RelationClasseMetierPourUtilisation relation, DonneesAutoInstanciation donneesAutoInstanciation, List<AutoInstanciationDecomposee> autoInstanciations)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool> { Value = false };

			var brDatePourPeriodicite = InstanceClasseMetierRules.ObtenirDateAPrendreEnCompte(instanceDeclencheuse, _fournisseurValeur.FournisseurParametrage, _fournisseurValeur.Contexte);
			resultat.Merge(brDatePourPeriodicite);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			var brCheminIEN = EvaluateurChemin.ObtenirCheminEvaluation(noeudCondition, _fournisseurValeur, instanceDeclencheuse.InstanceClasseMetierPeriodeInstanceId, instanceDeclencheuse.InstanceClasseMetierPeriodeInstanceId);
			resultat.Merge(brCheminIEN);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			if (brCheminIEN.Value is NoeudInstanceNuple noeudNuple)
			{
				// Utilisateur de la tour
				BusinessResult<List<InstanceNuple>> brInstanceNuple = _fournisseurValeur.ObtenirListeInstanceNuple(noeudNuple.Id, brDatePourPeriodicite.Value, false, NoeudRules.ObtenirListeManipulations(noeudNuple), instanceDeclencheuse.InstanceClasseMetierPeriodeInstanceId);
				resultat.Merge(brInstanceNuple);
				if (resultat.IsSuccess)
				{
					// The children are topped up to match the number of tuple rows. The child
					// count is read through the relation key, which the caller has already
					// created.
					for (int i = instanceDeclencheuse.InstancesFilles[relation.Id].Count; i < brInstanceNuple.Value.Count; i++)
					{
						resultat.Merge(
							this.InitialiserNouvelleInstanceAvecGestionAutoInstanciation(relation.ClasseMetierEnfantId, donneesAutoInstanciation, instanceDeclencheuse, relation.Id, autoInstanciations, null, null)
						);
						if (!resultat.IsSuccess)
						{
							return resultat;
						}

						resultat.Value = true;
					}
				}
			}
			else
			{
				NoeudInstanceNupleParRelation noeudNupleParRelation = brCheminIEN.Value as NoeudInstanceNupleParRelation;
				NoeudRelationNuple noeudRelationNupleParFormule;
				// Utilisation de $_PARRELATION
				if (noeudNupleParRelation != null)
				{
					noeudRelationNupleParFormule = noeudNupleParRelation.NoeudRelation as NoeudRelationNuple;
				}
				// Utilisation de $_RELATION
				else
				{
					noeudRelationNupleParFormule = brCheminIEN.Value as NoeudRelationNuple;
				}

				if (noeudRelationNupleParFormule != null)
				{
					// Le noeud est sur la classe à instancier
					if (GuidHelper.IsEqual(noeudRelationNupleParFormule.InstancePorteuseAbsolue.Id, relation.ClasseMetierEnfantId))
					{
						var brFiltrage = _fournisseurValeur.FournisseurParametrage.ObtenirDefinitionClasse(relation.ClasseMetierEnfantId, _fournisseurValeur.Contexte);
						resultat.Merge(brFiltrage);
						if (!resultat.IsSuccess)
						{
							return resultat;
						}
						RelationNuplePourUtilisation relationNuple = brFiltrage.Value.ListeRelationNuple.FirstOrDefault(rn => GuidHelper.IsEqual(rn.Id, noeudRelationNupleParFormule.Id));

						// Instances existantes sur lesquelles il y a de nouvelles références de Nuple
						// On récupère toutes les instances de la tour
						BusinessResult<List<InstanceNuple>> brInstanceNuple = _fournisseurValeur.ObtenirListeInstanceNuple(relationNuple.NupleEnfantId, brDatePourPeriodicite.Value, false, NoeudRules.ObtenirListeManipulations(noeudNupleParRelation), instanceDeclencheuse.InstanceClasseMetierPeriodeInstanceId);
						resultat.Merge(brInstanceNuple);
						if (resultat.IsSuccess)
						{
							foreach (InstanceNuple ligneNuple in brInstanceNuple.Value)
							{
								// A child is created only for a tuple row that no existing child
								// already references. This relies on every child carrying an entry
								// for that tuple relation.
								if (!instanceDeclencheuse.InstancesFilles[relation.Id].Any(icm => GuidHelper.IsEqual(icm.InstanceRelationNuples[relationNuple.Id].LigneNupleId, ligneNuple.Id)))
								{
									resultat.Merge(
										this.InitialiserNouvelleInstanceAvecGestionAutoInstanciation(relation.ClasseMetierEnfantId, donneesAutoInstanciation, instanceDeclencheuse, relation.Id, autoInstanciations, relationNuple.Id, ligneNuple.Id)
									);
									if (!resultat.IsSuccess)
									{
										return resultat;
									}

									resultat.Value = true;
								}
							}
						}
					}
					else
					{
						// Le noeud est sur la relation vers la classe à instancier
						var relationNuple = _fournisseurValeur.FournisseurParametrage.ObtenirRelationNupleDepuisCache(noeudRelationNupleParFormule.Id);
						Guid nupleEnfantId;
						if (relationNuple == null)
						{
							BusinessResult<Guid> brNupleEnfantId = _fournisseurValeur.FournisseurParametrage.ObtenirNupleEnfantId(noeudRelationNupleParFormule.Id, _fournisseurValeur.Contexte);
							resultat.Merge(brNupleEnfantId);
							if (!resultat.IsSuccess)
							{
								return resultat;
							}
							nupleEnfantId = brNupleEnfantId.Value;
						}
						else
						{
							nupleEnfantId = relationNuple.NupleEnfantId;
						}

						// On récupère toutes les instances de la tour
						BusinessResult<List<InstanceNuple>> brInstanceNuple = _fournisseurValeur.ObtenirListeInstanceNuple(nupleEnfantId, brDatePourPeriodicite.Value, false, NoeudRules.ObtenirListeManipulations(noeudNupleParRelation), instanceDeclencheuse.InstanceClasseMetierPeriodeInstanceId);
						resultat.Merge(brInstanceNuple);
						if (resultat.IsSuccess)
						{
							// Here only the number of rows matters, not which rows they are, so
							// the new children get no row reference.
							for (int i = instanceDeclencheuse.InstancesFilles[relation.Id].Count; i < brInstanceNuple.Value.Count; i++)
							{
								resultat.Merge(
									this.InitialiserNouvelleInstanceAvecGestionAutoInstanciation(relation.ClasseMetierEnfantId, donneesAutoInstanciation, instanceDeclencheuse, relation.Id, autoInstanciations, null, null)
								);
								if (!resultat.IsSuccess)
								{
									return resultat;
								}

								resultat.Value = true;
							}
						}
					}
				}
			}

			return resultat;
		}
		#endregion A.I. sur événement

		private BusinessResult<List<InstanceClasseMetier>> AutoInstancierParRecopie(DonneesAutoInstanciation donneesAutoInstanciation, Guid classeAInstancierId, List<InstanceClasseMetier> listeInstancesSource)
		{
			BusinessResult<List<InstanceClasseMetier>> resultat = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };

			// La liste des instances source est vide, pas d'instances à ajouter
			if (listeInstancesSource.Count == 0)
			{
				return resultat;
			}

			BusinessResult<List<InstanceClasseMetier>> brInstancesCorrespondantes = InitialiserListeNouvellesInstancesParCopieListeSource(classeAInstancierId, listeInstancesSource, _fournisseurValeur);
			resultat.Merge(brInstancesCorrespondantes);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			if (brInstancesCorrespondantes.Value != null
				&& brInstancesCorrespondantes.Value.Count > 0)
			{
				var eclateInstancesCorrespondantes = EclateInstanceClasseMetierRules.EclaterListeInstanceClasseMetier(brInstancesCorrespondantes.Value);

				List<InstanceClasseMetier> listeInstances;
				if (!donneesAutoInstanciation.DicoInstancesClasses.TryGetValue(classeAInstancierId, out listeInstances))
				{
					listeInstances = new List<InstanceClasseMetier>();
					donneesAutoInstanciation.DicoInstancesClasses.Add(classeAInstancierId, listeInstances);
				}

				var eclateClassesInstances = EclateInstanceClasseMetierRules.EclaterListeInstanceClasseMetier(listeInstances);

				// The new copies are deduplicated against the instances already known for the
				// class. Duplicates among the new ones are replaced by the existing ones, and
				// their child clusters are kept because the flag is false.
				BusinessResult<EclateInstanceClasseMetier> brGrappe = PurgerDoublonsEtFusionnerEclates(eclateInstancesCorrespondantes, eclateClassesInstances, false);
				resultat.Merge(brGrappe);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}

				resultat.Value.AddRange(EclateInstanceClasseMetierRules.ReconstituerListeInstanceGrappee(brGrappe.Value));

				// The class's list in the dictionary is replaced by the merged, deduplicated
				// copies, so later steps count against them.
				donneesAutoInstanciation.DicoInstancesClasses[classeAInstancierId] = resultat.Value;
			}
			return resultat;
		}

		private BusinessResult<InstanceClasseMetier> AutoInstancierUneInstance(DonneesAutoInstanciation donneesAutoInstanciation, Guid classeMetierId)
		{
			var brNewInstance = InstanceClasseMetierRules.InitialiserNouvelleInstance(classeMetierId, _fournisseurValeur);
			if (brNewInstance.IsSuccessAndNotNull)
			{
				// A fresh instance runs its own rules at once. Nested creations are attached to it
				// in memory.
				brNewInstance.Merge(AutoInstancierInternal(donneesAutoInstanciation, brNewInstance.Value));
			}

			return brNewInstance;
		}

		#region Auto-inst implicites

		private BusinessResult<List<InstanceClasseMetier>> AutoInstancierImplicitement(DonneesAutoInstanciation donneesAutoInstanciation, HashSet<Guid> listeClasseIdAInstancierHorsSingletonDeclencheuse, ref HashSet<InstanceClasseMetier> listeInstanceAAjouter, ref HashSet<InstanceRelationClasseMetier> listeRelationAAjouter)
		{
			var resultat = new BusinessResult<List<InstanceClasseMetier>> { Value = new List<InstanceClasseMetier>() };

			var brInstancesDejaInstanciees = ObtenirListeClasseSingletonDeclencheuseId(donneesAutoInstanciation);
			resultat.Merge(brInstancesDejaInstanciees);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}
			brInstancesDejaInstanciees.Value.AddRange(listeClasseIdAInstancierHorsSingletonDeclencheuse);

			// Implicit instantiation by the value provider is switched off here, so the lookup
			// below reports only existing instances and creation stays under this method's
			// control.
			using (_fournisseurValeur.DesactiverInstanciationImplicite())
			{
				foreach (Guid classeMetierId in brInstancesDejaInstanciees.Value)
				{
					BusinessResult<List<InstanceClasseMetier>> brInstances = _fournisseurValeur.ObtenirListeInstanceClasseMetierRelatives(classeMetierId);
					resultat.Merge(brInstances);
					if (!resultat.IsSuccess)
					{
						return resultat;
					}

					// A class is auto-created only when no related instance exists, so each
					// singleton gets at most one instance per run.
					if (brInstances.Value.Count == 0)
					{
						BusinessResult<InstanceClasseMetier> brNewInstance = this.AutoInstancierUneInstance(donneesAutoInstanciation, classeMetierId);
						resultat.Merge(brNewInstance);
						if (!resultat.IsSuccess)
						{
							return resultat;
						}

						if (brNewInstance.Value != null)
						{
							resultat.Value.Add(brNewInstance.Value);
						}
					}
				}

				// On prend en compte les instances nouvellements non-mécaniques
				if (resultat.Value.Any())
				{
					var autreBellaTroInstancierNonMecaniqueEclate = EclateInstanceClasseMetierRules.EclaterListeInstanceClasseMetier(resultat.Value);
					listeInstanceAAjouter.AddRange(autreBellaTroInstancierNonMecaniqueEclate.ListeInstanceClasseMetier);
					listeRelationAAjouter.AddRange(autreBellaTroInstancierNonMecaniqueEclate.ListeInstanceRelationClasseMetier);
				}
			}

			return resultat;
		}

		/// <summary>
		/// Permet de récupérer la liste des classes impliquées dans des auto-instanciations en tant que déclencheuses
		/// </summary>
		/// <param name="donneesAutoInstanciation">Les données pour l'auto-instanciation</param>
		/// <returns>La liste des classes déclencheuses</returns>
		private BusinessResult<HashSet<Guid>> ObtenirListeClasseSingletonDeclencheuseId(DonneesAutoInstanciation donneesAutoInstanciation)
		{
			var resultat = new BusinessResult<HashSet<Guid>> { Value = new HashSet<Guid>() };

			var brAIDecomposees = _fournisseurValeur.FournisseurParametrage.ObtenirListeAutoInstanciationPourEvenement(donneesAutoInstanciation.EvenementDeclencheur, donneesAutoInstanciation.EcranId, donneesAutoInstanciation.ArbreId, _fournisseurValeur.Contexte);
			resultat.Merge(brAIDecomposees);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// Rules without a trigger class are skipped, which makes the .Value below safe.
			// Distinct avoids looking at the same class twice.
			foreach (Guid? classeDeclencheuseId in brAIDecomposees.Value.Where(ai => !GuidHelper.IsNullOrEmpty(ai.ClasseMetierDeclencheurId)).Select(ai => ai.ClasseMetierDeclencheurId).Distinct())
			{
				Guid classeMetierId = classeDeclencheuseId.Value;
				var brDef = _fournisseurValeur.FournisseurParametrage.ObtenirDefinitionClasse(classeMetierId, _fournisseurValeur.Contexte);
				resultat.Merge(brDef);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}

				// Only singleton trigger classes are implicitly instantiated.
				if (brDef.Value.ClasseMetier.EstSingleton)
				{
					resultat.Value.Add(classeMetierId);
				}
			}

			return resultat;
		}

		#endregion Auto-inst implicites

		/// <summary>
		/// Un contexte d'auto-instanciation permet de ne considérer comme instance déclencheuse que celles sur lesquelles il y a une auto-instanciation à déclencher.
		/// </summary>
		/// <returns></returns>
		private BusinessResult<ContenuEcran> ObtenirContenuEcranPeriodeEnCours(DonneesAutoInstanciation donneesAutoInstanciation, Guid classeMaitreId, EnumTypeModuleEcranTravail typeModule, ParametrageEcran paramEcran, ref HashSet<InstanceClasseMetier> listeInstanceAAjouter, ref HashSet<InstanceRelationClasseMetier> listeRelationAAjouter)
		{
			BusinessResult<ContenuEcran> resultat = new BusinessResult<ContenuEcran> { Value = new ContenuEcran() };
			resultat.Value.ListeInstanceClasseMaitre = new List<InstanceClasseMetier>();
			resultat.Value.DictionnaireSingletons = new Dictionary<InstanceClasseMetier, int>();

			var classePrincipaleDef = paramEcran.ListeDefinitionClasse.FirstOrDefault(def => GuidHelper.IsEqual(def.ClasseMetier.Id, classeMaitreId));
			if (classePrincipaleDef == null)
			{
				resultat.AddError(BusinessErrorKindsApplicationParametree.AffichageEcranImpossible, BusinessErrorResApplicationParametree.EcranParametre.ClasseMaitreNonTrouvee, classeMaitreId);
				return resultat;
			}

			HashSet<Guid> classesMetiersAInstancier = new HashSet<Guid>();
			// A mapped class is neither auto-created nor loaded as the master class. Its value
			// stays the user's responsibility.
			if (classePrincipaleDef.ClasseMetier.TypeClasseMappage == null)// On n'instancie pas les classes mappées car il faut que l'utilisateur soit responsable de la valeur associée à ces classes.
			{
				// Ecran principal de paramétrage des consolidations + filtre pour les consolidations en double
				// On ne filtre pas sur le périmètre pour que les instance soient instanciées par l'écran multi-période
				if (typeModule == EnumTypeModuleEcranTravail.ConfigurationConsolidation || classePrincipaleDef.ClasseMetier.EstSingleton)
				{
					classesMetiersAInstancier.Add(classeMaitreId);
				}
			}

			// On récupère les singletons déclencheurs de l'écran (permet de gérer les auto-inst déclenchées par des singletons qui ne sont pas portés par la classe maître)
			// On n'instancie pas les classes mappées car il faut que l'utilisateur soit responsable de la valeur associée à ces classes.
			List<Guid> classesSinglMetiers = new List<Guid>();
			classesSinglMetiers.AddRange(paramEcran.ListeDefinitionClasse.Where(dc => dc.ClasseMetier.EstSingleton && !GuidHelper.IsEqual(dc.ClasseMetier.Id, classeMaitreId)).Select(d => d.ClasseMetier.Id));
			classesMetiersAInstancier.AddRange(paramEcran.ListeDefinitionClasse.Where(dc => dc.ClasseMetier.EstSingleton && dc.ClasseMetier.TypeClasseMappage == null && !GuidHelper.IsEqual(dc.ClasseMetier.Id, classeMaitreId)).Select(d => d.ClasseMetier.Id));

			// On va auto-instancier pour chaque classe
			BusinessResult<List<InstanceClasseMetier>> brAutoinstanciationClasseEcran = AutoInstancierImplicitement(donneesAutoInstanciation, classesMetiersAInstancier, ref listeInstanceAAjouter, ref listeRelationAAjouter);
			resultat.Merge(brAutoinstanciationClasseEcran);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// On charge l'instance, si elle est sur la période en cours, obligatoirement créée s'il n'y a pas de mappage
			if (classePrincipaleDef.ClasseMetier.TypeClasseMappage == null)
			{
				var brListeInstance = _fournisseurValeur.ObtenirListeInstanceClasseMetierRelatives(classeMaitreId);
				resultat.Merge(brListeInstance);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}

				resultat.Value.ListeInstanceClasseMaitre.AddRange(brListeInstance.Value);
			}

			// On charge les instances relatives aux classes singletons
			// on ignore la classe maître qui a déjà été instanciée (normalement les instances des singletons sont en théorie insérées en base à leur création
			// donc on pourrait les charger en dehors de la mise en place des auto-inst, mais il existe bien un cas qui oblige à avoir un traitement générique qui charge les singletons en base juste après avoir ajouté les singletons en mémoire: les singlestons ajoutés par des auto-inst)
			foreach (Guid classeSinglMetiereId in classesSinglMetiers)
			{
				var brListeInstance = _fournisseurValeur.ObtenirListeInstanceClasseMetierRelatives(classeSinglMetiereId);
				resultat.Merge(brListeInstance);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}

				// si pas d'instance, on ignore
				// Les singletons jouent le rôle de valeur par défaut, pas de problème de ne pas les instancier
				if (brListeInstance.Value.Count > 0)
				{
					// Only the first instance of each singleton class is kept, at period offset 0.
					resultat.Value.DictionnaireSingletons.Add(brListeInstance.Value.First(), 0);
				}
			}

			return resultat;
		}

		/// <summary>
		/// Permet de charger les instances appartenant soit aux périodes juste avant la période en cours pour toutes les instances chargées à ce stade.
		/// </summary>
		/// <param name="contenuEcran">Le contenu d'écran à construire.</param>
		/// <param name="nbPeriodePresente">Le nombre de période précédente à charger.</param>
		/// <returns></returns>
		private BusinessResult AjouterContenuEcranPeriodesAnterieures(ContenuEcran contenuEcran, int? nbPeriodePresente)
		{
			BusinessResult resultat = new BusinessResult();

			// On ne veut pas la gérer dans les autres cas, car on veut charger l'instance de la période sélectionnée, avant de charger les périodes précédentes.
			// A noter que rien n'empêche l'appelant d'utiliser le contenu écran pour lancer le chargement des périodes antérieures, ce qui permet d'alimenter un contenu d'écran pour le détail d'une saisie par exemple.
			if (nbPeriodePresente.HasValue)
			{
				// Only the first master instance serves as the anchor. With no master instance, no
				// earlier period is loaded for it.
				InstanceClasseMetier instanceSource = contenuEcran.ListeInstanceClasseMaitre.FirstOrDefault();
				// On charge les périodes antérieures à la période en cours de la classe maître
				if (instanceSource != null)
				{
					// The offsets go from -1 to -n. With n = 3, periods -1, -2 and -3 before the
					// first master instance are loaded.
					for (int i = 1; i <= nbPeriodePresente.Value; i++)
					{
						BusinessResult<List<InstanceClasseMetier>> brChargementInstancesActiviteAnterieure = _fournisseurValeur.ObtenirListeInstanceClasseMetierRelatives(instanceSource.ClasseId, instanceSource.InstanceClasseMetierPeriodeInstanceId, -i);
						resultat.Merge(brChargementInstancesActiviteAnterieure);
						if (!resultat.IsSuccess)
						{
							return resultat;
						}

						contenuEcran.ListeInstanceClasseMaitre.AddRange(brChargementInstancesActiviteAnterieure.Value);
					}
				}

				// On charge les périodes antérieures à chaque singleton
				// On calcule les périodes antérieures présentes dans un dictionnaire à part, pour ne pas avoir les singletons différentes pour la même classe qui provoque un bug dans le calcul de l'interaction des instances en fonction de leur période. En effet, on peut avoir un comportement différent selon les instances singletons choisies pour une même classe. Il ne faut pas permettre cela.
				Dictionary<InstanceClasseMetier, int> dicoSingletonsAnterieurs = new Dictionary<InstanceClasseMetier, int>();
				foreach (InstanceClasseMetier singleton in contenuEcran.DictionnaireSingletons.Keys)
				{
					int idxPeriode = 1;
					while (idxPeriode <= nbPeriodePresente.Value)
					{
						var brChargementInstancesActiviteAnterieure = _fournisseurValeur.ObtenirListeInstanceClasseMetierRelatives(singleton.ClasseId, singleton.InstanceClasseMetierPeriodeInstanceId, -idxPeriode);
						resultat.Merge(brChargementInstancesActiviteAnterieure);
						if (!resultat.IsSuccess)
						{
							return resultat;
						}

						// Each earlier instance is stored with its negative period offset. An
						// instance returned twice would make Add throw.
						brChargementInstancesActiviteAnterieure.Value.ForEach(instance => dicoSingletonsAnterieurs.Add(instance, -idxPeriode));
						idxPeriode++;
					}
				}
				contenuEcran.DictionnaireSingletons.AddRange(dicoSingletonsAnterieurs);
			}

			return resultat;
		}

		private BusinessResult ObtenirListeInstanceClasseMetierACompleter(DonneesAutoInstanciation donneesAutoInstanciation, List<AutoInstanciationDecomposee> autoInstanciations)
		{
			BusinessResult resultat = new BusinessResult();

			// On charge les instances "auto-inst" implicite
			using (_fournisseurValeur.DesactiverInstanciationImplicite())
			{
				foreach (AutoInstanciationDecomposee autoI in autoInstanciations.Where(ai => ai.NoeudsChemin.Count == 1))
				{
					if (autoI.NoeudsChemin[0] is NoeudInstanceClasseMetier noeudInstanceClasseMetier)
					{
						// A class already present in the dictionary is not reloaded. Its list may
						// already hold in-memory instances.
						if (!donneesAutoInstanciation.DicoInstancesClasses.ContainsKey(noeudInstanceClasseMetier.Id))
						{
							BusinessResult<List<InstanceClasseMetier>> brObtenirListeInstanceSource = _fournisseurValeur.ObtenirListeInstancesClasseMetierNonNupleParFormuleCompilee(autoI.NoeudsChemin[0]);
							resultat.Merge(brObtenirListeInstanceSource);
							if (!resultat.IsSuccess)
							{
								return resultat;
							}

							donneesAutoInstanciation.DicoInstancesClasses.Add(noeudInstanceClasseMetier.Id, brObtenirListeInstanceSource.Value);
						}
					}
				}
			}

			return resultat;
		}

		/// <summary>
		/// Création de la nouvelle liste d'instances à partir d'une liste d'instances source. 
		/// </summary>
		/// <remarks>Utilisation des données du fournisseur des valeurs.</remarks>
		/// <param name="classeMetierId">Classe à instancier.</param>
		/// <param name="listeInstancesSource">Liste des instances utilisées en tant que source pour remplir celles à créer.</param>
		/// <param name="fournisseurValeur">Fournisseur des valeurs contenant le fournisseur du paramétrage.</param>
		/// <returns></returns>
		private static BusinessResult<List<InstanceClasseMetier>> InitialiserListeNouvellesInstancesParCopieListeSource(Guid classeMetierId, List<InstanceClasseMetier> listeInstancesSource, FournisseurValeursBase fournisseurValeur)
		{
			BusinessResult<List<InstanceClasseMetier>> resultat = new BusinessResult<List<InstanceClasseMetier>>();

			BusinessResult<bool> brEstInstanciationAutorisee = InstanceClasseMetierRules.EstInstanciationAutorisee(classeMetierId, fournisseurValeur);
			resultat.Merge(brEstInstanciationAutorisee);
			// When instantiation is not allowed, success is returned with a null list. The caller
			// checks for null.
			if (!resultat.IsSuccess || !brEstInstanciationAutorisee.Value)
			{
				return resultat;
			}

			resultat.Value = new List<InstanceClasseMetier>();

			foreach (InstanceClasseMetier instanceSource in listeInstancesSource)
			{
				// InitialiserNouvelleInstancePourClasseMetierIdDepuisSource va parcourir toute la grappe depuis l'instance source à utiliser pour créer la nouvelle grappe.
				// Il y a des cas moches où un enfant est commun à plusieurs parents de l'élément source.
				// Exemple pour les taux de saisie où les caractéristiques sont affectées à 2 types. Meme chose également pour 2 valeurs identiques.
				// Pour éviter que cette enfant soit ajoutée plusieurs fois sur le même parent, la liste de nouvelle grappe crée des boucles.
				// Exemple CaracteristiqueTauxActualise plusieurs fois ajoutées dans la liste TypeTauxActualisation des TauxActualisation.
				// De ce fait, il en résulte des exceptions lors de l'ajout de la liste en retour pour le paramétrage en écran servant de base à la suite du traitement de ce paramétrage.
				var brInstance = InitialiserNouvelleInstancePourClasseMetierIdDepuisSource(classeMetierId, null, instanceSource, fournisseurValeur, new Dictionary<Guid, InstanceClasseMetier>());
				resultat.Merge(brInstance);
				if (!resultat.IsSuccess)
				{
					// On a failure, the copies made so far stay in the list, and the error is
					// carried in the result.
					break;
				}

				if (brInstance.Value != null)
				{
					resultat.Value.Add(brInstance.Value);
				}
			}

			return resultat;
		}

		/// <summary>
		/// Initialise la nouvelle instance.
		/// </summary>
		/// <remarks>Utilisation des données du fournisseur des valeurs.</remarks>
		/// <param name="classeMetierId">Classe à instancier.</param>
		/// <param name="relationClasseMetierId">La relation à instancier pour la classe demandée.</param>
		/// <param name="instanceSource">L'instance source.</param>
		/// <param name="fournisseurValeur">Le fournisseur de valeur.</param>
		/// <param name="instancesDejaTraitees"></param>
		/// <returns></returns>
		private static BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstancePourClasseMetierIdDepuisSource(Guid classeMetierId, Guid? relationClasseMetierId, InstanceClasseMetier instanceSource, FournisseurValeursBase fournisseurValeur, Dictionary<Guid, InstanceClasseMetier> instancesDejaTraitees)
		{
			BusinessResult<InstanceClasseMetier> resultat = new BusinessResult<InstanceClasseMetier>();

			// The cache is keyed by source id, so a child shared by several source parents yields
			// one copy that is linked under each parent, not a new copy each time. Without it, a
			// parent's child list would receive the same child more than once.
			if (instancesDejaTraitees.TryGetValue(instanceSource.InstanceClasseMetierPeriodeInstanceId, out var instanceDejaTraitee))
			{
				resultat.Value = instanceDejaTraitee;
				return resultat;
			}

			// N.B: on passe toujours en mode de profondeur de chargement cumulative,
			//		ceci permet de toujours instancier les données calculées, 
			//		quelle que soit la profondeur de chargement de l'instance source.
			resultat.MergeAll(
				InstanceClasseMetierRules.InitialiserNouvelleInstanceSansInitValeur(
					classeMetierId, EnumProfondeurChargement.Standard,
					fournisseurValeur, null, null, fournisseurValeur.Contexte, true
				)
			);
			if (resultat.IsSuccessAndNotNull)
			{
				// The target is registered before values are copied, because reprise formulas are
				// evaluated with the target's own id.
				resultat.Merge(fournisseurValeur.AjouterInstance(resultat.Value));
				if (!resultat.IsSuccess)
				{
					return resultat;
				}

				var brRenseignerValeurParCopie = RenseignerValeurParCopie(instanceSource, relationClasseMetierId, resultat.Value, fournisseurValeur);
				resultat.Merge(brRenseignerValeurParCopie);

				// A false result means a value could not be carried over. The new instance is then
				// discarded and not recorded, so another parent pointing at the same source tries
				// again.
				if (!brRenseignerValeurParCopie.Value)
				{
					// On a rien à enregistrer
					resultat.Value = null;
					return resultat;
				}

				if (resultat.IsSuccess)
				{
					InstanceClasseMetier instanceCorrespondante = resultat.Value;
					// The instance is recorded before its children are processed. A child that
					// leads back to this source then reuses this instance instead of recursing
					// without end.
					instancesDejaTraitees.Add(instanceSource.InstanceClasseMetierPeriodeInstanceId, resultat.Value);

					if (!instanceSource.InstancesFilles.IsNullOrEmpty())
					{
						foreach (var kvp in instanceSource.InstancesFilles)
						{
							if (!instanceCorrespondante.InstancesFilles.ContainsKey(kvp.Key))
							{
								instanceCorrespondante.InstancesFilles.Add(kvp.Key, new List<InstanceClasseMetier>());
							}
							foreach (InstanceClasseMetier instanceFilleSource in kvp.Value)
							{
								var brInstanceFille = InitialiserNouvelleInstancePourClasseMetierIdDepuisSource(instanceFilleSource.ClasseId, kvp.Key, instanceFilleSource, fournisseurValeur, instancesDejaTraitees);
								resultat.Merge(brInstanceFille);
								if (!resultat.IsSuccess)
								{
									return resultat;
								}

								if (brInstanceFille.Value != null)
								{
									// Each copied child is both attached in memory and registered
									// as a relation with the value provider, so that it gets
									// saved.
									instanceCorrespondante.InstancesFilles[kvp.Key].Add(brInstanceFille.Value);
									fournisseurValeur.AjouterRelationInstances(kvp.Key, instanceCorrespondante.InstanceClasseMetierPeriodeInstanceId, brInstanceFille.Value.InstanceClasseMetierPeriodeInstanceId);
								}
							}
						}
					}
				}
			}

			return resultat;
		}

		private static BusinessResult<bool> RenseignerValeurParCopie(InstanceClasseMetier instanceSource, Guid? relationClasseMetierId, InstanceClasseMetier instanceCible, FournisseurValeursBase fournisseurValeur)
		{
			var resultat = new BusinessResult<bool> { Value = true };

			if (instanceSource == null
				|| instanceSource.DonneesValorisees == null
				|| instanceCible == null
				|| instanceCible.DonneesValorisees == null)
			{
				return resultat;
			}

			var definitionClasseBr = fournisseurValeur.FournisseurParametrage.ObtenirDefinitionClasse(instanceCible.ClasseId, fournisseurValeur.Contexte);
			resultat.Merge(definitionClasseBr);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}
			BusinessResult<DateTime> brDate = InstanceClasseMetierRules.ObtenirDateAPrendreEnCompte(instanceCible, fournisseurValeur.FournisseurParametrage, fournisseurValeur.Contexte);
			resultat.Merge(brDate);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// On ne traite pas les données calculées et virtuelles 
			IEnumerable<Guid> listDonneesCibleAProlonger = instanceCible.DonneesValorisees.Where(dv => !dv.EstCalculee && !dv.EstVirtuelle && !dv.EstUnique).Select(dv => dv.DonneeDefinitionId)
				.Concat(instanceCible.InstanceRelationNuples.Keys)
				// On exclut les RN vers des classes uniques puisque les instances des classes uniques ont des valeurs virtuelles qu'il ne faut pas affecter
				.Where(id => !definitionClasseBr.Value.ListeRelationNuple.Where(rn => rn.EstUnique).Select(rn => rn.Id).Contains(id));

			if (!GuidHelper.IsNullOrEmpty(relationClasseMetierId))
			{
				var relation = fournisseurValeur.FournisseurParametrage.ObtenirRelationClasseMetierEnCache(relationClasseMetierId.Value) as RelationClasseMetierEtClePourUtilisation;
				if (relation == null)
				{
					// The relation must already be in the cache as a relation with keys. Otherwise
					// this throws instead of returning an error.
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "La relation {0} n'existe pas dans le cache. Il faut charger la définition de la classe mère de la relation pour ensuite l'obtenir, ou le type de relation n'est pas {1}", relationClasseMetierId, nameof(RelationClasseMetierEtClePourUtilisation)));
				}
				// The key data and key tuple relations of the relation linking this child to its
				// parent are removed from the formula lookup, so no reprise formula applies to
				// them.
				listDonneesCibleAProlonger = listDonneesCibleAProlonger.Where(id => !relation.ListeDonneeCleRelation.Contains(id) && !relation.ListeRelationNupleCleRelation.Contains(id));
			}

			var listFormuleReprise = fournisseurValeur.FournisseurParametrage.ObtenirListeFormule(instanceCible.ClasseId, listDonneesCibleAProlonger.Distinct(), EnumTypeFormule.RepriseSaisie, brDate.Value, fournisseurValeur.Contexte);
			resultat.Merge(listFormuleReprise);

			if (resultat.IsSuccess)
			{
				resultat.MergeAll(RenseignerValeurParCopieOrdonne(instanceSource, instanceCible, listFormuleReprise.Value, brDate.Value, fournisseurValeur));
			}

			return resultat;
		}

		private static BusinessResult<bool> RenseignerValeurParCopieOrdonne(
			InstanceClasseMetier instanceSource, InstanceClasseMetier instanceCible, List<ParametrageDonnee> listeFormuleAAppliquer, DateTime dateAPrendreEnCompte, FournisseurValeursBase fournisseurValeur)
		{
			var resultat = new BusinessResult<bool> { Value = true };

			// On commence par les valeurs sans formule
			resultat.MergeAll(RenseignerListeDonneeValoriseeParCopie(instanceSource, instanceCible.InstanceClasseMetierPeriodeInstanceId, instanceCible.DonneesValorisees.Where(dv => !dv.EstCalculee && !dv.EstVirtuelle && !listeFormuleAAppliquer.Any(p => GuidHelper.IsEqual(p.DonneeDefinitionId, dv.DonneeDefinitionId))), null, null));
			if (!resultat.IsSuccess || !resultat.Value)
			{
				return resultat;
			}

			resultat.MergeAll(RenseignerListeRelationNupleParCopie(instanceSource, instanceCible.InstanceClasseMetierPeriodeInstanceId, instanceCible.InstanceRelationNuples.Where(kvp => !listeFormuleAAppliquer.Any(p => GuidHelper.IsEqual(p.DonneeDefinitionId, kvp.Key))).Select(kvp => kvp.Value), dateAPrendreEnCompte, null, fournisseurValeur));
			if (!resultat.IsSuccess || !resultat.Value)
			{
				return resultat;
			}

			// Puis les valeurs avec formule
			resultat.MergeAll(RenseignerListeDonneeValoriseeParCopie(instanceSource, instanceCible.InstanceClasseMetierPeriodeInstanceId, instanceCible.DonneesValorisees.Where(dv => listeFormuleAAppliquer.Any(p => GuidHelper.IsEqual(p.DonneeDefinitionId, dv.DonneeDefinitionId))), listeFormuleAAppliquer, fournisseurValeur));
			if (!resultat.IsSuccess || !resultat.Value)
			{
				return resultat;
			}

			resultat.MergeAll(RenseignerListeRelationNupleParCopie(instanceSource, instanceCible.InstanceClasseMetierPeriodeInstanceId, instanceCible.InstanceRelationNuples.Where(kvp => listeFormuleAAppliquer.Any(p => GuidHelper.IsEqual(p.DonneeDefinitionId, kvp.Key))).Select(kvp => kvp.Value), dateAPrendreEnCompte, listeFormuleAAppliquer, fournisseurValeur));

			return resultat;
		}

		private static BusinessResult<bool> RenseignerListeRelationNupleParCopie(InstanceClasseMetier instanceSource,
			Guid instanceCiblePeriodeInstanceId,
			IEnumerable<InstanceRelationNuple> listeInstanceRelationNupleCible,
			DateTime dateAPrendreEnCompte,
			IEnumerable<ParametrageDonnee> listeParamDonneeFormuleReprise,
			FournisseurValeursBase fournisseurValeur)
		{
			var resultat = new BusinessResult<bool> { Value = true };
			foreach (InstanceRelationNuple rnCible in listeInstanceRelationNupleCible)
			{
				var paramDonnee = listeParamDonneeFormuleReprise == null ? null : listeParamDonneeFormuleReprise.FirstOrDefault(p => GuidHelper.IsEqual(p.DonneeDefinitionId, rnCible.RelationNupleId));

				// on applique la formule de reprise
				if (paramDonnee != null)
				{
					var brFormule = FournisseurValeurRules.EvaluerFormule(paramDonnee.FormuleReprise, fournisseurValeur, instanceCiblePeriodeInstanceId, instanceCiblePeriodeInstanceId);
					resultat.Merge(brFormule);
					if (!resultat.IsSuccess)
					{
						resultat.Value = false;
						break;
					}

					// A formula result that is not a Guid clears the row reference.
					rnCible.LigneNupleId = brFormule.Value as Guid?;
				}
				else
				{
					// On cherche dans la source pour voir si il y a une relation qui correspond
					InstanceRelationNuple rnSource = null;
					// When the source has no reference for this relation, or an empty one, the
					// target's reference is left as it is and the copy still succeeds.
					if (instanceSource.InstanceRelationNuples.TryGetValue(rnCible.RelationNupleId, out rnSource)
						&& rnSource != null
						&& !GuidHelper.IsNullOrEmpty(rnSource.LigneNupleId))
					{
						var brNupleEnfantId = fournisseurValeur.FournisseurParametrage.ObtenirNupleEnfantId(rnSource.RelationNupleId, fournisseurValeur.Contexte);
						resultat.Merge(brNupleEnfantId);
						if (!resultat.IsSuccess)
						{
							break;
						}

						var brNuples = fournisseurValeur.FournisseurParametrage.ObtenirListeInstanceNuple(brNupleEnfantId.Value, dateAPrendreEnCompte, false, fournisseurValeur.Contexte);
						resultat.Merge(brNuples);
						if (!resultat.IsSuccess)
						{
							break;
						}

						// La ligne de nuple existe bien dans la période en cours
						if (brNuples.Value.Any(icn => GuidHelper.IsEqual(rnSource.LigneNupleId.Value, icn.Id)))
						{
							rnCible.LigneNupleId = rnSource.LigneNupleId;
						}
						// la ligne de nuple n'existe pas dans la période en cours, on ne reporte pas la valeur
						else
						{
							resultat.Value = false;
							break;
						}
					}
				}
			}

			return resultat;
		}

		private static BusinessResult<bool> RenseignerListeDonneeValoriseeParCopie(
			InstanceClasseMetier instanceSource,
			Guid instanceCiblePeriodeInstanceId,
			IEnumerable<DonneeValorisee> listeDonneeValoriseeCible,
			IEnumerable<ParametrageDonnee> listeParamDonneeFormuleReprise,
			FournisseurValeursBase fournisseurValeur)
		{
			var resultat = new BusinessResult<bool> { Value = true };

			foreach (DonneeValorisee dvCible in listeDonneeValoriseeCible)
			{
				var paramDonnee = listeParamDonneeFormuleReprise == null ? null : listeParamDonneeFormuleReprise.FirstOrDefault(p => GuidHelper.IsEqual(p.DonneeDefinitionId, dvCible.DonneeDefinitionId));

				// on applique la formule de reprise
				if (paramDonnee != null)
				{
					var brFormule = FournisseurValeurRules.EvaluerFormule(paramDonnee.FormuleReprise, fournisseurValeur, instanceCiblePeriodeInstanceId, instanceCiblePeriodeInstanceId);
					resultat.Merge(brFormule);
					if (!resultat.IsSuccess)
					{
						resultat.Value = false;
						break;
					}

					DonneeValoriseeRules.AffecterValeur(dvCible, brFormule.Value, EnumTypeValeur.Parametrage);
				}
				else
				{
					// Sinon on regarde dans la source pour voir si il y a une valeur qui match
					var dvSource = instanceSource.DonneesValorisees.FirstOrDefault(dv => object.Equals(dv.DonneeDefinitionId, dvCible.DonneeDefinitionId));
					// Data missing from the source is left at its initialised value. A source
					// value is copied as its entered value and tagged as coming from
					// configuration.
					if (dvSource != null)
					{
						DonneeValoriseeRules.AffecterValeur(dvCible, dvSource.ValeurSaisie, EnumTypeValeur.Parametrage);
					}
				}
			}

			return resultat;
		}

		private BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstanceAvecGestionAutoInstanciation(Guid classeMetierId, DonneesAutoInstanciation donneesAutoInstanciation, Guid? relationNupleId, Guid? ligneNupleId)
		{
			return this.InitialiserNouvelleInstanceAvecGestionAutoInstanciation(classeMetierId, donneesAutoInstanciation, null, null, null, relationNupleId, ligneNupleId);
		}

		/// <summary>
		/// Permet d'initialiser la nouvelle instance et de traiter les auto-instanciations associées après avoir initialisé l'instance.
		/// </summary>
		/// <param name="classeMetierId">La classe dont l'instance est à instancier.</param>
		/// <param name="instanceDeclencheuse">L'instance à l'origine du déclenchement.</param>
		/// <param name="relationClasseMetierId">La relation à la classe déclencheuse.</param>
		/// <param name="autoInstanciations">Les auto-instanciations avec leur priorité utilisable pour déterminer comment gérer le traitement en cascade des auto-inst.</param>
		/// <returns></returns>
		private BusinessResult<InstanceClasseMetier> InitialiserNouvelleInstanceAvecGestionAutoInstanciation(Guid classeMetierId, DonneesAutoInstanciation donneesAutoInstanciation, InstanceClasseMetier instanceDeclencheuse, Guid? relationClasseMetierId, List<AutoInstanciationDecomposee> autoInstanciations, Guid? relationNupleId, Guid? ligneNupleId)
		{
			// *** /!\ Lors des modifications de cette méthode,
			// *** /!\ penser à répercuter les modifications éventuelles sur la méthode "ModifierParametrageManager.GererAutoInstancierInternalSelonNuple".
			//
			// S'il n'est pas possible de factoriser le code à l'aide de méthodes partagées par les deux méthodes, 
			// duppliquer les changements!

			var brNewInstance = InstanceClasseMetierRules.InitialiserNouvelleInstance(classeMetierId, _fournisseurValeur);
			if (brNewInstance.IsSuccessAndNotNull)
			{
				if (relationNupleId.HasValue && ligneNupleId.HasValue)
				{
					// The new instance is tied to its tuple row only when both ids are given. A
					// count-based creation leaves it unreferenced.
					brNewInstance.Value.InstanceRelationNuples[relationNupleId.Value].LigneNupleId = ligneNupleId.Value;
				}

				// Il arrive des cas où on crée des instances avec une entité déclencheuse non définie
				// C'est le cas avec la formule d'instanciation mécanique. On ne sait pas à l'avance sur quelle instance elle va se porter pour déclencher des auto-inst.
				// Grappe avec GRAC: quand on crée une grappe, on commence par instancier en premier la grappe PUIS on instancie les instances filles. Comment savoir quelle instance déclenche l'instanciation d'autres instances dans ce cas?
				// Les auto-inst $_RACINE et $_CLE sur le chemin doivent être définies. On instancie les classes toujours en partant du $_RACINE et en instanciant donc ensuite selon la hiérarchie des instances du chemin.
				if (instanceDeclencheuse != null
					&& relationClasseMetierId.HasValue
					&& autoInstanciations != null)
				{
					// The child list for this relation must already exist on the parent. The
					// callers create it beforehand.
					instanceDeclencheuse.InstancesFilles[relationClasseMetierId.Value].Add(brNewInstance.Value);

					_fournisseurValeur.AjouterRelationInstances(relationClasseMetierId.Value, instanceDeclencheuse.InstanceClasseMetierPeriodeInstanceId, brNewInstance.Value.InstanceClasseMetierPeriodeInstanceId);

					brNewInstance.Merge(ReporterAutoInstanciationsSurEntiteEnCache(donneesAutoInstanciation, brNewInstance.Value, instanceDeclencheuse, relationClasseMetierId.Value, autoInstanciations.Where(ai => ai.NoeudsChemin.Count > 1)));
					if (!brNewInstance.IsSuccess)
					{
						return brNewInstance;
					}
				}

				// The new instance's own rules run last, after linking, so that rules cached from
				// its parent are merged in.
				brNewInstance.Merge(this.AutoInstancierInternal(donneesAutoInstanciation, brNewInstance.Value));
			}

			return brNewInstance;
		}

		/// <summary>
		/// Permet d'obtenir la liste des auto-instanciations à instancier pour une entité
		/// Si une entité est spécifiée, on "fusionne" les auto-inst avec les auto-inst héritées depuis cette entité puis on les filtre pour ne garder
		/// que celles de premier niveau qui ne portent pas d'auto-inst décomposée vide pour le lien filtré vers la relation non filtrée.
		/// </summary>
		/// <param name="donneesAutoInstanciation">Les données de contexte au traitement de l'auto-inst.</param>
		/// <param name="classeMetierId">L'ID de la classe à auto-instancier.</param>
		/// <param name="entite">L'entité pour laquelle on souhaite obtenir les auto-inst.</param>
		/// <returns>La liste des auto-inst potentielles après avoir filtré celles qui ont été auto-instanciées ci-dessus.</returns>
		private BusinessResult<List<AutoInstanciationDecomposee>> ObtenirListeAutoInstanciationPourClasseDeclencheuseEcran(DonneesAutoInstanciation donneesAutoInstanciation, Guid classeMetierId, InstanceClasseMetier entite)
		{
			var resultat = new BusinessResult<List<AutoInstanciationDecomposee>>();

			// Les auto-inst concernant la classe demandée sur tous les écrans
			var brAutoInstanciations = _fournisseurValeur.FournisseurParametrage.ObtenirListeAutoInstanciationPourEvenementEtClasseDeclencheuse(donneesAutoInstanciation.EvenementDeclencheur, classeMetierId, donneesAutoInstanciation.EcranId, donneesAutoInstanciation.ArbreId, _fournisseurValeur.Contexte);
			resultat.Merge(brAutoInstanciations);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			List<AutoInstanciationDecomposee> decomposees = new List<AutoInstanciationDecomposee>();
			if (brAutoInstanciations.Value.Any())
			{// Permet de récupérer les classes à instancier en fonction du paramétrage des auto-instanciations
				decomposees = DecomposerCheminsAutoInstanciations(classeMetierId, brAutoInstanciations.Value);
			}

			// Obtenir la liste des auto-inst potentielles après avoir filtré celles qui ont été auto-instanciées ci-dessus.
			resultat.Value = FusionnerFiltrerAutoInstanciationsSurEntiteEnCache(donneesAutoInstanciation, entite, decomposees);

			return resultat;
		}

		/// <summary>
		/// Permet de décomposer les auto-instanciations pour connaître l'enchaînement des autoinstanciations en fonction du paramétrage des auto-instanciations
		/// Un chemin d'auto-inst est décomposé en une pile d'instanciations successives là où un chemin seul ne permet pas de déterminer dans quel ordre les classes doivent être instanciées.
		/// </summary>
		/// <param name="classeDeclencheuseId">La classe qui va déclencher les auto-instanciations.</param>
		/// <param name="autoInstanciations">La liste des auto-inst chemin qu'il faut décomposer.</param>
		/// <returns>La liste des auto-inst décomposées.</returns>
		private static List<AutoInstanciationDecomposee> DecomposerCheminsAutoInstanciations(Guid? classeDeclencheuseId, IEnumerable<AutoInstanciationPourUtilisation> autoInstanciations)
		{
			List<AutoInstanciationDecomposee> resultat = new List<AutoInstanciationDecomposee>();

			foreach (AutoInstanciationPourUtilisation autoI in autoInstanciations)
			{
				// A rule whose compiled path expression yields no class or tuple end node produces
				// no decomposed entry at all.
				var noeudFin = NoeudRules.ObtenirNoeudInstanceClasseOuNupleDepuisExpression(autoI.ExpressionCompileeChemin);
				if (noeudFin != null)
				{
					var nbNoeudsChemin = NoeudRules.ConstruirePileCompilation(noeudFin);
					// This is the path length taken before the declaring node is possibly removed.
					// The decomposed rule keeps this original length, not the trimmed one.
					int nbNoeudCheminInit = nbNoeudsChemin.Count;

					if (classeDeclencheuseId.HasValue
						&& GuidHelper.IsEqual(nbNoeudsChemin[0].Id, classeDeclencheuseId.Value))
					{
						// The first node is the declaring class itself, and the instance that
						// triggers the rule is already in hand. So that node is dropped and the
						// path starts at the next step. A path with only one node becomes empty
						// here and is skipped just below.
						nbNoeudsChemin.RemoveAt(0); // Il a essayé d'atteindre son état actuel, donc on peut enlever le premier noeud puisque l'on a déjà l'instance active (la source de l'auto-instanciation decl).
					}

					// Il peut y avoir un chemin vide après avoir supprimé le noeud de départ (c'est le cas lorsqu'il n'y a qu'un noeud dans le chemin). Dans ce cas, on ignore cette auto-inst.
					if (nbNoeudsChemin.Count > 0)
					{
						resultat.Add(new AutoInstanciationDecomposee(autoI.Id, nbNoeudsChemin, autoI.ExpressionCompileeCondition, nbNoeudCheminInit));
					}
				}
			}

			return resultat;
		}

		/// <summary>
		/// Permet de fusionner et filtrer les auto-instanciations provenant des X niveaux dans l'arbre
		/// Les auto-inst supérieures sont chargées sur le premier chargement des auto-inst potentielles avec l'entité courante sur laquelle on "hérite".
		/// Puis on les stocke dans l'entité courante pour les réutiliser sur les enfans de cette entité courante.
		/// </summary>
		/// <param name="donneesAutoInstanciation"></param>
		/// <param name="entite"></param>
		/// <param name="autoInstanciations"></param>
		/// <returns></returns>
		private static List<AutoInstanciationDecomposee> FusionnerFiltrerAutoInstanciationsSurEntiteEnCache(DonneesAutoInstanciation donneesAutoInstanciation, InstanceClasseMetier entite, List<AutoInstanciationDecomposee> autoInstanciations)
		{
			List<AutoInstanciationDecomposee> doitEtreChargee = new List<AutoInstanciationDecomposee>();

			// s'il y a un cache (par exemple, pour un écran avec un tri sur les instances enfants et ligne de détail au niveau 1
			if (donneesAutoInstanciation.CacheAutoInstanciationsParEntite.ContainsKey(entite))
			{
				// The cached list is deep-copied because the loop below removes items from the
				// merged list. Without the copy those removals would change the cache entry for
				// this entity.
				List<AutoInstanciationDecomposee> autoInstFusionnee = CloneableManager.DeepCopy(donneesAutoInstanciation.CacheAutoInstanciationsParEntite[entite]);
				autoInstFusionnee.AddRange(autoInstanciations);

				// Multi-node entries go through unchanged. Among one-node entries on the same
				// relation link, only the heaviest is kept. A one-node entry whose node is not a
				// by-relation class node is neither kept nor returned.
				for (int i = 0; i < autoInstFusionnee.Count; i++)
				{
					if (autoInstFusionnee[i].NoeudsChemin.Count > 1)
					{
						doitEtreChargee.Add(autoInstFusionnee[i]);
					}
					else
					{
						var noeudInstClasse = autoInstFusionnee[i].NoeudsChemin[0] as NoeudInstanceClasseParRelation;
						if (noeudInstClasse != null)
						{
							int meilleurInstFusionnee = i;

							// For example, entries A(weight 2), B(weight 5) and C(weight 1) all
							// sit on the same relation. B replaces A as the best, and C is dropped
							// against B, so only B is returned.
							for (int j = i + 1; j < autoInstFusionnee.Count; j++)
							{
								if (autoInstFusionnee[j].NoeudsChemin.Count == 1)
								{
									var noeudInstClasse2 = autoInstFusionnee[j].NoeudsChemin[0] as NoeudInstanceClasseParRelation;
									// on supprime du cache les auto-inst issues d'un niveau supérieur lorsqu'il y a une auto-inst de niveau inférieur sur le même lien filtré.
									// ex: tri sur l'arbre hiérarchique des instances filles de DPESE avec une ligne de détail.
									if (noeudInstClasse2 != null
										&& object.Equals(noeudInstClasse.NoeudRelation.Id, noeudInstClasse2.NoeudRelation.Id))
									{
										// on supprime de la liste fusionnée celle qui aura le poids le moins élevé
										if (autoInstFusionnee[meilleurInstFusionnee].Poids >= autoInstFusionnee[j].Poids)
										{
											autoInstFusionnee.RemoveAt(j);
											j--;
										}
										else
										{
											// The best entry always sits at an index below j.
											// Removing it shifts the current item from j to j-1,
											// so the index is stepped back and the current item
											// becomes the new best.
											autoInstFusionnee.RemoveAt(meilleurInstFusionnee);
											j--;
											meilleurInstFusionnee = j;
										}
									}
								}
							}

							// The chosen entry is also removed from the working list, and i is
							// stepped back. Without that, the item shifted into position i would
							// be skipped on the next pass.
							doitEtreChargee.Add(autoInstFusionnee[meilleurInstFusionnee]);
							autoInstFusionnee.RemoveAt(meilleurInstFusionnee);
							i--;
						}
					}
				}
			}
			else
			{
				// With no cache entry for this entity, the list is returned as is, with no weight
				// deduplication.
				doitEtreChargee = autoInstanciations;
			}

			return doitEtreChargee;
		}

		private BusinessResult<EclateInstanceClasseMetier> PurgerDoublonsEtFusionnerEclates(EclateInstanceClasseMetier eclateAPurger, EclateInstanceClasseMetier eclateReference, bool supprimerGrappeFille)
		{
			var resultat = new BusinessResult<EclateInstanceClasseMetier>();

			HashSet<Guid> instancesAPurger = new HashSet<Guid>();

			// Les singletons prennent la prem. Par exemple pour l'achèvement de section, la section "utilise" l'achèvement et l'achèvement peut par exemple également "utiliser" la section (s'il y a une commmune-tronçon + section) du même treillis
			var brListeSinglDbl = EclateInstanceClasseMetierRules.ListerDoublonsSingletonsEntreEclates(eclateAPurger, eclateReference, false);
			resultat.Merge(brListeSinglDbl);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// On remplace les doublons dans les instances filles
			if (brListeSinglDbl.Value.Count > 0)
			{
				var brFusionSingl = EclateInstanceClasseMetierRules.RemplacerDoublonsDansEclate(brListeSinglDbl.Value, eclateAPurger, supprimerGrappeFille);
				resultat.Merge(brFusionSingl);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}

				instancesAPurger.AddRange(brFusionSingl.Value);
			}

			// Comme on a supprimé les doublons singletons, on peut maintenant supprimer les doublons de deuxième niveau
			// On obtient les clés des relations où il y a des doublons
			HashSet<Guid> listeClassesMetiers = new HashSet<Guid>(eclateAPurger.ListeInstanceClasseMetier.Select(i => i.ClasseId));
			listeClassesMetiers.AddRange(eclateReference.ListeInstanceClasseMetier.Select(i => i.ClasseId));
			// Unique tuple relations of every class involved serve as keys when looking for
			// absolute duplicates.
			var brInstanceNupleIdDoublons = this.ObtenirListeRelationNupleIdCle(listeClassesMetiers);
			resultat.Merge(brInstanceNupleIdDoublons);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			var brListeDblCle = EclateInstanceClasseMetierRules.ListerDoublonsAbsolusEntreEclates(eclateAPurger, eclateReference, brInstanceNupleIdDoublons.Value, false);
			resultat.Merge(brListeDblCle);
			if (!resultat.IsSuccess)
			{
				return resultat;
			}

			// On a trouvé les doublons absolus, on les remplace
			if (brListeDblCle.Value.Count > 0)
			{
				var brFusionDblAbs = EclateInstanceClasseMetierRules.RemplacerDoublonsDansEclate(brListeDblCle.Value, eclateAPurger, supprimerGrappeFille);
				resultat.Merge(brFusionDblAbs);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}

				instancesAPurger.AddRange(brFusionDblAbs.Value);
			}

			// Puis on rentre dans une boucle pour purger tous les doublons de second niveau (N.B le cas a déjà été rencontré où il y avait un troisième niveau mais la boucle gère uniquement le second niveau, ce n'est pas grave pour le troisième niveau mais attention à ne pas ignorer les cas où il y a des purges à prévoir
			HashSet<Guid> relationsClesId = new HashSet<Guid>();
			relationsClesId.AddRange(eclateReference.ListeInstanceRelationClasseMetier.Select(ir => ir.RelationClasseMetierId));
			relationsClesId.AddRange(eclateAPurger.ListeInstanceRelationClasseMetier.Select(ir => ir.RelationClasseMetierId));
			var brRelationsCles = relationsClesId.Select(id => _fournisseurValeur.FournisseurParametrage.ObtenirRelationClasseMetierEnCache(id) as RelationClasseMetierEtClePourUtilisation);
			// Every relation seen in either set must be in the cache as a relation with keys.
			// Otherwise this throws instead of returning an error.
			if (brRelationsCles.Any(r => r == null))
			{
				throw new InvalidOperationException("Toutes les relations n'existent pas dans le cache. Il faut charger la définition de la classe mère de la relation pour ensuite l'obtenir");
			}

			// Each pass replaces duplicates, which can make parents equal that were different
			// before. The loop runs until a pass finds none. It only ever returns through a
			// failure or an empty pass.
			while (true)
			{
				var brDbl2 = EclateInstanceClasseMetierRules.ListerDoublonsRelatifsEntreEclates(eclateAPurger, eclateReference, brRelationsCles, true);
				resultat.Merge(brDbl2);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}

				if (brDbl2.Value.Count == 0)
				{
					break;
				}

				var brFusion2 = EclateInstanceClasseMetierRules.RemplacerDoublonsDansEclate(brDbl2.Value, eclateAPurger, supprimerGrappeFille);
				resultat.Merge(brFusion2);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}

				instancesAPurger.AddRange(brFusion2.Value);
			}

			// On purge les instances et on fusionne
			resultat.Value = EclateInstanceClasseMetierRules.FusionnerEclates(eclateAPurger, eclateReference);
			var brSuppression = _fournisseurValeur.SupprimerListeInstance(instancesAPurger);
			resultat.Merge(brSuppression);

			return resultat;
		}

		private BusinessResult<HashSet<Guid>> ObtenirListeRelationNupleIdCle(IEnumerable<Guid> listeClasseMetierId)
		{
			var resultat = new BusinessResult<HashSet<Guid>> { Value = new HashSet<Guid>() };

			foreach (var classeMetierId in listeClasseMetierId)
			{
				// On veut la définition de base pour ne pas avoir à calculer des filtres dessus.

				var brDef = _fournisseurValeur.FournisseurParametrage.ObtenirDefinitionClasse(classeMetierId, _fournisseurValeur.Contexte);
				resultat.Merge(brDef);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}

				// A missing class definition is reported as an error and stops the scan.
				if (brDef.Value == null)
				{
					resultat.AddError(BusinessErrorKindsApplicationParametree.ParametrageClasseMetierDeclencheeNonTrouve, BusinessErrorResApplicationParametree.AutoInstanciation.ParametrageClasseMetierDeclencheeNonTrouve, classeMetierId);
					return resultat;
				}

				resultat.Value.AddRange(brDef.Value.ListeRelationNuple.Where(rnpu => rnpu.EstUnique).Select(rnpu => rnpu.Id));
			}

			return resultat;
		}

		/// <summary>
		/// Purger les instances du premier niveau de l'IAI une fois qu'il a été fusionné au reste des instances
		/// </summary>
		/// <param name="eclateAPurger"></param>
		/// <param name="eclateAComparer"></param>
		private static void PurgerCommunAEclates(ref EclateInstanceClasseMetier eclateAPurger, EclateInstanceClasseMetier eclateAComparer)
		{
			// Instances and relations already present in the reference set are removed by id, so
			// only new ones stay to be saved.
			eclateAPurger.ListeInstanceClasseMetier.RemoveWhere(iMem => eclateAComparer.ListeInstanceClasseMetier.Select(iBase => iBase.InstanceClasseMetierPeriodeInstanceId).Contains(iMem.InstanceClasseMetierPeriodeInstanceId));
			eclateAPurger.ListeInstanceRelationClasseMetier.RemoveWhere(rMem => eclateAComparer.ListeInstanceRelationClasseMetier.Any(rBase => rBase.RelationClasseMetierId.Equals(rMem.RelationClasseMetierId) && rBase.InstanceClasseMetierParentId.Equals(rMem.InstanceClasseMetierParentId) && rBase.InstanceClasseMetierEnfantId.Equals(rMem.InstanceClasseMetierEnfantId)));
		}

		/// <summary>
		/// Permet de reporter l'auto-instanciation sur l'entité spécifiée dans le cache si les auto-inst sont descendantes par relation de l'entité mère
		/// </summary>
		/// <param name="donneesAutoInstanciation">Les données d'auto-inst</param>
		/// <param name="entite">Entité courante pour laquelle créer les auto-inst si besoin.</param>
		/// <param name="entiteMere">L'entité mère pour identifier si l'auto-inst concerne la relation de l'entité mère vers l'entité courante.</param>
		/// <param name="relationId">La relation entre l'entité courante et l'entité mère.</param>
		/// <param name="autoInstanciations">L'ensemble des autoinstanciations à reporter sur l'entité sur le lien spécifié (la relation).</param>
		private BusinessResult ReporterAutoInstanciationsSurEntiteEnCache(
			DonneesAutoInstanciation donneesAutoInstanciation,
			InstanceClasseMetier entite,
			InstanceClasseMetier entiteMere,
			Guid relationId,
			IEnumerable<AutoInstanciationDecomposee> autoInstanciations)
		{
			var resultat = new BusinessResult();

			foreach (var autoI in autoInstanciations)
			{
				// Only rules whose next node is a class reached through a business-class relation
				// can be carried down to a child. All other rules are ignored here.
				if (autoI.NoeudsChemin[0] is NoeudInstanceClasseParRelation noeudInstance && noeudInstance.NoeudRelation is NoeudRelationClasseMetier noeudRelationClasseMetier)
				{
					// On recrée le chemin, pour savoir si l'auto-inst portée par la classe "mère" doit être portée par la classe filtrée. 
					// ex: DPESE - si le chemin est Classe : DPESE / Filtre : DPESE_COMMUNE_TERRITOIRE" ou Classe: DPESE / Relation: DPESE_COMMUNE_TERRITOIRE,
					//		 les auto-inst portées par la DPESE doivent être portées par les DPESE_COMMUNE_TERRITOIRE.

					bool doitReporterAutoInstanciation = true;

					Guid noeudRelationId = noeudRelationClasseMetier.Id;

					// N.B: l'opérateur unaire permissif '?' utilisé ci-dessous évite de dupliquer le test au-dessous dans l'opérateur '||',
					//		les 2 conditions du test sont contradictoires, 
					//		seul le premier test aura besoin de réaliser l'action suivante.
					if (noeudRelationClasseMetier.EstRelationFiltree
						|| NoeudRules.ObtenirListeManipulations(noeudInstance)?.Count == 0)
					{
						// On obtient les identfiants des instances filtrées pour l'entité mère, la relation demandée et la manipulation éventuelle
						var brInstances = _fournisseurValeur.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourNoeudRelationClasseMetier(noeudRelationClasseMetier, entiteMere.InstanceClasseMetierPeriodeInstanceId, NoeudRules.ObtenirListeManipulations(noeudInstance), entiteMere.InstanceClasseMetierPeriodeInstanceId);
						resultat.Merge(brInstances);
						if (!resultat.IsSuccess)
						{
							return resultat;
						}

						// On regarde s'il présence dans le résultat du filtrage d'une instance dont l'Id correspond à l'instance courante. 
						// Dans ce cas, cela veut dire que la relation doit être utilisée plutôt que la relation sous-jacente pour déclencher les auto-inst.
						// Ex pour l'arbre hiérarchique de l'écran des DPESE:
						//	Quand on ouvre le DPESE pour la première fois, le cache des auto-inst est vide. La relation DPESE/DPESE est la seule disponible.
						//	On instancie une couche supplémentaire de déclaration avec les auto-inst DPESE/DPESE, ce qui enrichi le cache des auto-inst avec uniquement DPESE_COMMURE avec le chemin vide pour signifier qu'il n'y a pas de couche à instancier supplémentaire.
						//	Quand on instancie une source DPESE_COMMUNE_TERRITOIRE, on vérifie toutes les auto-inst potentielles disponibles pour DPESE_COMMUN_TERRITOIRE et on arrive à l'auto-inst DPESE_COMMUNE (DPESE_COMMUNE/DR/OUVRAGEART), la relation DPESE/DPESE n'est pas disponible mais doit s'instancier. Donc le rapatriement de cache va permettre de voir que DPESE/DPESE peut-être utilisé (DPESE même instance que DPESE_COMMUNE_TERRITOIRE) puisqu'on a traité le chemin vide pour DPESE_COMMUNE (qui correspond à l'auto-inst DPESE/DPESE - pour lequel il n'y a pas de couche de   déclaration supplémentaire à instancier).
						//	On en déduit qu'il n'y a pas de couche supplémentaire à instancier pour DPESE_COMMUNE_TERRITOIRE.
						// Examiner la liste des instances résultant du filtrage pour voir si l'entité est présente.
						if (!brInstances.Value.Contains(entite.InstanceClasseMetierPeriodeInstanceId))
						{
							doitReporterAutoInstanciation = false;
						}
						else if (noeudRelationClasseMetier.EstRelationFiltree)
						{
							var definitionClasseCompilee = _fournisseurValeur.FournisseurParametrage.ObtenirDefinitionClasse(entiteMere.ClasseId, _fournisseurValeur.Contexte);
							resultat.Merge(definitionClasseCompilee);
							if (!resultat.IsSuccess)
							{
								return resultat;
							}
							var relationFiltreePourCetteRelation = definitionClasseCompilee.Value.ListeRelationClasseMetierFiltree.FirstOrDefault(rcmfpu => GuidHelper.IsEqual(rcmfpu.Id, noeudRelationId));
							if (relationFiltreePourCetteRelation != null)
							{
								// For a filtered relation, the comparison below is made against
								// the underlying unfiltered relation. The child is linked to its
								// parent through that relation, not through the filter.
								noeudRelationId = relationFiltreePourCetteRelation.RelationNonFiltreeId;
							}
						}
					}

					// The rule is carried down only when its relation step is the very link
					// between this parent and this child. Other children of the same parent do not
					// inherit it.
					if (doitReporterAutoInstanciation && GuidHelper.IsEqual(relationId, noeudRelationId))
					{
						if (!donneesAutoInstanciation.CacheAutoInstanciationsParEntite.ContainsKey(entite))
						{
							donneesAutoInstanciation.CacheAutoInstanciationsParEntite[entite] = new List<AutoInstanciationDecomposee>();
						}

						// A clone is cached, with the relation step removed from its path. The
						// child then sees the rest of the path as its own rules, and the parent's
						// rule object stays unchanged.
						AutoInstanciationDecomposee clone = CloneableManager.DeepCopy(autoI);
						clone.NoeudsChemin.RemoveAt(0);
						donneesAutoInstanciation.CacheAutoInstanciationsParEntite[entite].Add(clone);
					}
				}
			}

			return resultat;
		}

		/// <summary>
		/// Permet de supprimer du cache des auto-inst l'entité indiquée avec les informations d'auto-inst associée
		/// </summary>
		/// <param name="donneesAutoInstanciation"></param>
		/// <param name="entite"></param>
		private static void SupprimerCacheAutoInstanciationsPourEntite(DonneesAutoInstanciation donneesAutoInstanciation, InstanceClasseMetier entite)
		{
			donneesAutoInstanciation.CacheAutoInstanciationsParEntite.Remove(entite);
		}

		#endregion Méthodes privées
	}
}
