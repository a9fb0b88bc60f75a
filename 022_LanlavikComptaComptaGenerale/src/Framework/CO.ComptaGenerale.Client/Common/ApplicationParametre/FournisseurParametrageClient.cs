using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Provider client qui charge du paramétrage organisé en DefinitionClasse/DefinitionAttribut/DefinitionVariable
	/// depuis le service de paramétrage ; une instance partagée sert le poste.
	/// [Early binding].
	/// </summary>
	public class FournisseurParametrageClient : FournisseurParametrageBase
	{
		private static readonly FournisseurParametrageClient _instance = new FournisseurParametrageClient();

		/// <summary>
		/// Constructeur
		/// </summary>
		protected FournisseurParametrageClient()
		{
		}

		/// <summary>
		/// Le fournisseur partagé du poste.
		/// </summary>
		public static FournisseurParametrageClient Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// Obtient le paramétrage d'un écran.
		/// </summary>
		/// <param name="ecranId">L'identifiant de l'écran.</param>
		/// <param name="contexte">Le contexte.</param>
		/// <returns>Le paramétrage de l'écran.</returns>
		public Data.BusinessResult<ParametrageEcran> ObtenirParametrageEcran(Guid ecranId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirParametrageEcran(ecranId, contexte);
		}

		/// <summary>
		/// Obtient le paramétrage d'affichage (nuple d'affichage) d'une liste ; null si la liste n'en a pas.
		/// </summary>
		/// <param name="listId">L'identifiant de la liste (sa formule).</param>
		/// <param name="contexte">Le contexte.</param>
		/// <returns>Le nuple d'affichage de la liste.</returns>
		public Data.BusinessResult<NupleAffichagePourUtilisation> ObtenirNupleAffichagePourUtilisation(string listId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<INuplePourUtilisationService>.Instance.ObtenirNupleAffichagePourUtilisation(listId, contexte);
		}

		/// <summary>
		/// Obtient les colonnes d'un nuple, dans l'ordre de sa définition ; une liste vide si le nuple est inconnu.
		/// </summary>
		/// <param name="nupleId">L'identifiant du nuple.</param>
		/// <param name="dateAPrendreEnCompte">La date à laquelle le nuple est lu (ses colonnes, non datées, valent à toute date).</param>
		/// <param name="contexte">Le contexte.</param>
		/// <returns>Les colonnes du nuple.</returns>
		public Data.BusinessResult<List<NupleColonnePourUtilisation>> ObtenirListeNupleColonnePourUtilisation(Guid nupleId, DateTime dateAPrendreEnCompte, ContextePourFormuleOuValeur contexte)
		{
			Data.BusinessResult<List<NupleColonnePourUtilisation>> result = new Data.BusinessResult<List<NupleColonnePourUtilisation>> { Value = new List<NupleColonnePourUtilisation>() };
			Data.BusinessResult<DefinitionNuple> definitionNupleResult = ObtenirDefinitionNuple(nupleId, contexte);
			result.Merge(definitionNupleResult);
			if (result.IsSuccess && definitionNupleResult.Value != null && definitionNupleResult.Value.ListeDonnee != null)
			{
				foreach (DonneeDefinitionPourUtilisation donnee in definitionNupleResult.Value.ListeDonnee)
				{
					result.Value.Add(new NupleColonnePourUtilisation(donnee));
				}
			}

			return result;
		}

		/// <summary>
		/// Obtient un arbre de processus pour son utilisation, dans les périmètres autorisés.
		/// </summary>
		/// <param name="arbreId">L'identifiant de l'arbre.</param>
		/// <param name="listePerimetreId">Les périmètres autorisés.</param>
		/// <param name="perimetreVersionId">Le périmètre dont la version est utilisée.</param>
		/// <param name="utiliserVersionTest">Utiliser la version de test (dossier de test).</param>
		/// <returns>L'arbre.</returns>
		public Data.BusinessResult<Arbre> ObtenirArbrePourUtilisation(Guid arbreId, List<Guid> listePerimetreId, Guid perimetreVersionId, bool utiliserVersionTest)
		{
			return ServiceProviderHelper<IArbreUtilisationServiceDynamic_ForWCF>.Instance.ObtenirArbre(arbreId, listePerimetreId, perimetreVersionId, utiliserVersionTest);
		}

		/// <summary>
		/// Obtient l'identifiant du premier arbre paramétré sous un identifiant de menu ; null s'il n'y en a aucun.
		/// </summary>
		/// <param name="identifiantMenu">L'identifiant du menu.</param>
		/// <param name="listePerimetreId">Les périmètres autorisés.</param>
		/// <param name="perimetreVersionId">Le périmètre dont la version est utilisée.</param>
		/// <param name="utiliserVersionTest">Utiliser la version de test (dossier de test).</param>
		/// <returns>L'identifiant de l'arbre.</returns>
		public Data.BusinessResult<Guid?> ObtenirPremierArbreIdPourMenuId(string identifiantMenu, List<Guid> listePerimetreId, Guid perimetreVersionId, bool utiliserVersionTest)
		{
			return ServiceProviderHelper<IArbreUtilisationServiceDynamic_ForWCF>.Instance.ObtenirPremierArbreIdPourMenuId(identifiantMenu, listePerimetreId, perimetreVersionId, utiliserVersionTest);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<List<DefinitionClasse>> ObtenirListeDefinitionClasseDepuisListeTeteDeGrappeInternal(IEnumerable<Guid> listeClasseMetierId, EnumProfondeurChargement profondeurChargement, ContextePourFormuleOuValeur contexte)
		{
			// Configuration still being edited is left out: only delivered data is loaded.
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe(listeClasseMetierId, profondeurChargement, contexte, false);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<List<Guid>> ObtenirListeClasseMetierIdInternal(string perimetre, string codeClasse, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirListeClasseMetierId(perimetre, codeClasse, contexte);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<Guid> ObtenirNupleEnfantIdInternal(Guid relationNupleId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirNupleEnfantId(relationNupleId, contexte);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<bool> VerifierExistenceParentObligatoireInternal(Guid classeMetierEnfantId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.VerifierExistenceParentObligatoire(classeMetierEnfantId, contexte);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<Dictionary<Guid, ProcessusPourUtilisation>> ObtenirProcessusPourListeClasseInternal(IEnumerable<Guid> listeClasseMetierId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirProcessusPourListeClasse(listeClasseMetierId, contexte);
		}

		protected override Data.BusinessResult<List<Guid>> ObtenirListeNupleIdInternal(string perimetre, string codeNuple, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirListeNupleId(perimetre, codeNuple, contexte);
		}

		protected override Data.BusinessResult<List<DefinitionNuple>> ObtenirListeDefinitionNupleInternal(Guid nupleId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirListeDefinitionNuple(nupleId, contexte);
		}

		protected override Data.BusinessResult<List<Guid>> ObtenirListeClasseMetierParentIdInternal(Guid classeMetierEnfantId, Guid? relationClasseMetierId, string nomRelation, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirListeClasseMetierParentId(classeMetierEnfantId, relationClasseMetierId, nomRelation, contexte);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<List<AutoInstanciationPourUtilisation>> ObtenirListeAutoInstanciationPourEvenementInternal(EnumTypeEvenementDeclencheur evenementDeclencheur, Guid? ecranId, Guid? arbreId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirListeAutoInstanciationPourEvenement(evenementDeclencheur, ecranId, arbreId, contexte);
		}

		/// <summary>
		/// Paramétrages des données lus depuis leurs définitions (formules compilées de calcul, d'initialisation et de reprise) :
		/// un paramétrage par paramétrage de donnée calculée ou saisie.
		/// </summary>
		protected override Data.BusinessResult<List<ParametrageDonnee>> ObtenirListeParametrageDonneeInternal(Guid classeMetierId, IEnumerable<Guid> listeDonneeDefinitionId, ContextePourFormuleOuValeur contexte)
		{
			Data.BusinessResult<List<ParametrageDonnee>> result = new Data.BusinessResult<List<ParametrageDonnee>> { Value = new List<ParametrageDonnee>() };
			Data.BusinessResult<List<Administrer.DonneeDefinition>> resultDonnees = ServiceProviderHelper<Administrer.IParametrerDonneesService>.Instance.ObtenirListeDonneeDefinitionPourDonneeDefinitionId(
				new HashSet<Guid>(listeDonneeDefinitionId), false, true, contexte.ListePerimetreIdAutorise, contexte.PerimetreVersionId, null);
			result.Merge(resultDonnees);
			if (!result.IsSuccess || resultDonnees.Value == null)
				return result;

			foreach (Administrer.DonneeDefinition donnee in resultDonnees.Value)
			{
				if (donnee.ListeDonneeCalculeeParametrage != null)
				{
					foreach (Administrer.DonneeCalculeeParametrage parametrage in donnee.ListeDonneeCalculeeParametrage)
					{
						result.Value.Add(new ParametrageDonnee
						{
							DonneeDefinitionId = donnee.Id,
							DateDebutApplication = parametrage.DateDebutApplication,
							EstPlanComptableAgricole = parametrage.EstPlanComptableAgricole,
							FormuleCalcul = parametrage.DonneeFormule?.ExpressionCompilee
						});
					}
				}

				if (donnee.ListeDonneeSaisieParametrage != null)
				{
					foreach (Administrer.DonneeSaisieParametrage parametrage in donnee.ListeDonneeSaisieParametrage)
					{
						result.Value.Add(new ParametrageDonnee
						{
							DonneeDefinitionId = donnee.Id,
							DateDebutApplication = parametrage.DateDebutApplication,
							EstPlanComptableAgricole = parametrage.EstPlanComptableAgricole,
							FormuleInitialisation = parametrage.DonneeFormuleInitialisation?.ExpressionCompilee,
							FormuleReprise = parametrage.DonneeFormuleReprise?.ExpressionCompilee
						});
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Lignes du n-uple avec leurs valeurs, restreintes à celles dont la date de début d'application n'est pas postérieure
		/// à la date et au plan comptable (agricole ou non) du contexte ; chaque ligne est rendue comme une instance dont
		/// les données valorisées sont ses valeurs saisies.
		/// </summary>
		protected override Data.BusinessResult<List<InstanceNuple>> ObtenirListeInstanceNupleInternal(Guid nupleId, DateTime dateAPrendreEnCompte, ContextePourFormuleOuValeur contexte)
		{
			Data.BusinessResult<List<InstanceNuple>> result = new Data.BusinessResult<List<InstanceNuple>> { Value = new List<InstanceNuple>() };
			var resultLignes = ServiceProviderHelper<Administrer.IParametrerDonneesService>.Instance.ObtenirListeInstanceNupleAvecValeur(nupleId, contexte.PerimetreVersionId, null);
			result.Merge(resultLignes);
			if (!result.IsSuccess || resultLignes.Value == null)
				return result;

			foreach (var ligne in resultLignes.Value)
			{
				if (ligne.DateDebutApplication != null && ligne.DateDebutApplication.Value.Date > dateAPrendreEnCompte.Date)
					continue;
				if (ligne.EstPlanComptableAgricole && !contexte.PlanComptableAgricole)
					continue;

				InstanceNuple instance = new InstanceNuple
				{
					Id = ligne.Id,
					InstanceClasseMetierPeriodeInstanceId = ligne.Id,
					ClasseId = ligne.NupleId,
					DonneesValorisees = new List<DonneeValorisee>()
				};
				if (ligne.ListeDonneeValeurInstanceNuple != null)
				{
					foreach (var valeur in ligne.ListeDonneeValeurInstanceNuple)
					{
						instance.DonneesValorisees.Add(new DonneeValorisee
						{
							DonneeDefinitionId = valeur.DonneeDefinitionId,
							TypeDonnee = valeur.TypeDonneeDefinition,
							ValeurSaisie = (object)valeur.ValeurString ?? (object)valeur.ValeurDecimal ?? (object)valeur.ValeurDate ?? valeur.ValeurBool
						});
					}
				}

				result.Value.Add(instance);
			}

			return result;
		}
	}
}
