using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
	/// <summary>
	/// Fournisseur de données des états d'édition pour la requête <see cref="EtatQuery" />.
	/// </summary>
	public class EtatEditionQueryDataProvider : QueryBusinessDataProviderBase<EtatEditionQueryDataProvider, EntityKey, Etat, EtatQuery>
	{
		#region Variables

		/// <summary>
		///  Fournisseur de filtres évolué
		/// </summary>
		private readonly FournFiltreEvolueCptaManager _fournisseurFiltreEvolue = new FournFiltreEvolueCptaManager();

		/// <summary>
		///  Liste d'identifiant d'état utiliser pour le programme de mise à jour des programmes en ligne
		/// </summary>
		private List<IdentifiantEtat> _listeIdentifiantEtatPourLookuInForm;

		/// <summary>
		/// Utiliser les données paramétrées pour un package type.
		/// </summary>
		private UtiliserValeursBase _utiliserDonneesParametrees;

		#endregion

		#region Proprietes

		/// <summary>
		/// Le DataProvider des droits.
		/// </summary>
		private DroitsComptaDataProvider droitsDP
		{
			get { return InstanceFor(DroitsComptaDataProvider.DefaultDescription); }
		}

		#endregion

		#region Constructeur static

		/// <summary>
		///  Constructeur static
		/// </summary>
		static EtatEditionQueryDataProvider()
		{
			// The query cache lives for the whole process, so every caller shares the loaded
			// report lists.
			Description.QueryCacheDescription = new QueryCacheDescription<EntityKey, Etat, EtatQuery>(ObjectScope.Context);
            // Cache hits are decided by QueryCacheDescription_AreEqualsEvent, which ignores
            // FiltrerDroitModule, so it is re-applied after reading from the cache.
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;

		}

		#endregion

		#region Méthodes internes surchargés
		
		/// <summary>
		/// Converti une <see cref="EtatQuery" /> en <see cref="EtatQuery" /> utilisable depuis le cache.
		/// </summary>
		/// <param name="publicQuery">La <see cref="EtatQuery" /> publique à convertir.</param>
		/// <returns>La <see cref="EtatQuery" /> intermédaire.</returns>
		protected override EtatQuery ConvertToCachedQuery(EtatQuery publicQuery)
		{
			// The cached query keeps only the fields that drive loading; the rights filter is
			// applied to ListeTypeEtat here, so the server is only asked for report types the
			// collaborator holds.
			return new EtatQuery
			{
				AppelerDepuisTortaLia = publicQuery.AppelerDepuisTortaLia,
				ChargerEtatAtelier = publicQuery.ChargerEtatAtelier,
				ChargerEtatGestion = publicQuery.ChargerEtatGestion,
				ClasseEcriture = publicQuery.ClasseEcriture,
				ContexteTravail = publicQuery.ContexteTravail,
				EstDossierTest = publicQuery.EstDossierTest,
				ListeTypeEtat = EtatDroitHelper.VerifierDroitTypeEtat(publicQuery.ListeTypeEtat, publicQuery.CodeCollaborateur, publicQuery.DossierId, droitsDP),
				UniquementEtatActif = publicQuery.UniquementEtatActif,
				DossierId = publicQuery.DossierId,
				CodeCollaborateur = publicQuery.CodeCollaborateur,
				ChargerEtatCtrlCoherence = publicQuery.ChargerEtatCtrlCoherence,
				FiltrerConditions = false // Surchargé dans la méthode ConvertToPublicResult pour etape filtre des états sur conditions
			};
		}

		/// <summary>
		/// Méthode permettant de savoir si on passer par la méthodes <see cref="QueryBusinessDataProviderBase{TDataProvider,TKey,TEntity,TQuery}.FilterEntities"/>.<br />
		/// <br />
		/// Valeur par défaut : false.
		/// </summary>
		/// <param name="cachedQuery">La <see cref="EtatQuery" /> utilisée pour charger les éléments depuis le service.</param>
		/// /// <param name="publicQuery">La <see cref="IQuery" /> public.</param>
		/// <returns>La valeur du paramètre.</returns>
		protected override bool NeedFilterAfterLoadEntities(EtatQuery cachedQuery, EtatQuery publicQuery)
		{
			// ObtenirValeurBaseParQuery peut être appelé avec une query différente
			return true;
		}

		/// <summary>
		/// Converti une <see cref="IEnumerable{Etat}" /> (du cache) en <see cref="IEnumerable{Etat}" />.<br/>
        /// Si l'état est dans le cache, comme on peut devoir vérifier le droit indépendement de la query depuis le cache, on refait la vérification
		/// </summary>
		/// <param name="publicQuery">La <see cref="EtatQuery" /> utilisé pour effectuer le chargement depuis le service.</param>
		/// <param name="cachedResult">La <see cref="EtatQuery" /> public.</param>
		/// <returns>La <see cref="IEnumerable{Etat}" />.</returns>
		protected override BusinessResult<IEnumerable<Etat>> ConvertToPublicResult(EtatQuery publicQuery, IEnumerable<Etat> cachedResult)
		{
			BusinessResult<IEnumerable<Etat>> result = new BusinessResult<IEnumerable<Etat>>();
			List<Etat> listeTousEtatCopieRetournee = new List<Etat>();
			foreach (Etat etat in FiltrerListeEtatSelonConditions(publicQuery, cachedResult, result))
			{
			    // Module rights are checked on every call, not only at load time, because a cached
			    // list may have been loaded for another collaborator or query.
			    if (!publicQuery.FiltrerDroitModule || publicQuery.FiltrerDroitModule && EtatDroitHelper.VerifierDroitModule(publicQuery, etat, droitsDP))
                {
                    // Reports tied to analytics or the tax simulator are dropped when that option
                    // is off for the file.
                    if (VerifierPreferenceDossier(etat.TypeEtat, publicQuery.DossierId))
                    {
                        listeTousEtatCopieRetournee.Add(etat);
                    }
			    }
			}
			result.Value = listeTousEtatCopieRetournee;
			return result;
		}

		/// <summary>
		/// Charge une <see cref="IEnumerable{Etat}" />.<br/>
		/// Attention à la méthodes <see cref="CanLoadEntities" /> et <see cref="NeedFilterAfterLoadEntities" />.
		/// </summary>
		/// <param name="query">La <see cref="EtatQuery" /> utilisée pour effectuer le chargement depuis le service.</param>
		/// <returns>La <see cref="IEnumerable{Etat}" />.</returns>
		protected override BusinessResult<IEnumerable<Etat>> LoadEntities(EtatQuery query)
		{
			// Initialisation
			BusinessResult<IEnumerable<Etat>> result = new BusinessResult<IEnumerable<Etat>> {Value = new List<Etat>()};

			// With no file selected nothing is loaded and an empty, successful list is returned.
			if (!query.DossierId.IsNullOrEmpty())
			{
				// Instanciation du service
				IGEEtatStreamingService service = ServiceProviderHelper<IGEEtatStreamingService>.Instance;
				// The finally block releases the streaming service even when the call or the read
				// throws.
				try
				{
					using (ListeEtatStreaming responseProvider = service.ChargerListeEtat(query))
					{
						// The list is taken only when the server result carries no error;
						// otherwise the empty list set above is kept.
						result.Merge(responseProvider.Br);
						if (result.IsSuccess)
						{
							result.Value = responseProvider.ListeEtat;
						}
					}
				}
				finally
				{
					ServiceStreamingHelper.LibererServiceStreaming(service);
				}
			}

			// Résultat
			return result;
		}

		#endregion

		/// <summary>
		/// L'événement de cache <see cref="QueryCacheDescription{TKey,TEntity,TQuery}.AreEqualsEvent" />.
		/// </summary>
		/// <param name="publicQuery">La <see cref="EtatQuery" /> candidate.</param>
		/// <param name="cachedQuery">La <see cref="EtatQuery" /> depuis le cache.</param>
		/// <returns>La <see cref="bool" />.</returns>
		private static bool QueryCacheDescription_AreEqualsEvent(EtatQuery publicQuery, EtatQuery cachedQuery)
		{
			// Flags that change what the server returns must match for a cached query to be
			// reused.
			bool ok = publicQuery.DossierId == cachedQuery.DossierId
				      && publicQuery.UniquementEtatActif == cachedQuery.UniquementEtatActif
				      && publicQuery.EstDossierTest == cachedQuery.EstDossierTest
				      && publicQuery.AppelerDepuisTortaLia == cachedQuery.AppelerDepuisTortaLia
				      && publicQuery.ChargerEtatGestion == cachedQuery.ChargerEtatGestion
				      && publicQuery.ChargerEtatAtelier == cachedQuery.ChargerEtatAtelier
				      && publicQuery.ClasseEcriture == cachedQuery.ClasseEcriture
				      && publicQuery.ChargerEtatCtrlCoherence == cachedQuery.ChargerEtatCtrlCoherence
				      && Equals(publicQuery.CodeCollaborateur, cachedQuery.CodeCollaborateur);

			if (ok)
			{
				// A null list of types never matches a non-null one, even an empty one.
				if (publicQuery.ListeTypeEtat == null && cachedQuery.ListeTypeEtat != null || publicQuery.ListeTypeEtat != null && cachedQuery.ListeTypeEtat == null)
				{
					ok = false;
				}

				if (ok && publicQuery.ListeTypeEtat != null && cachedQuery.ListeTypeEtat != null)
				{
					// Equal counts plus a full intersection treat the lists as the same set in any
					// order, e.g. [A,B] matches [B,A] but [A,B] does not match [A,C]. Duplicates
					// can make unequal lists match, since Intersect removes them.
					if (publicQuery.ListeTypeEtat.Count == cachedQuery.ListeTypeEtat.Count)
					{
						ok = publicQuery.ListeTypeEtat.Intersect(cachedQuery.ListeTypeEtat).Count() == publicQuery.ListeTypeEtat.Count;
					}
					else
					{
						ok = false;

					}
				}
			}

			return ok;
		}

        #region Méthodes Public

		/// <summary>
		/// Permet d'obtenir la liste des états disponible pour le dossier.<br />
		/// Lance le chargement des états s'il n'y a pas de valeurs dans le cache et s'il y a un dossier de sélectionné
		/// </summary>
		/// <param name="query">Les filtres de recherche.</param>
		/// <param name="utiliserDonneesParametrees">
		/// Gestion des données paramètrées de récupération de données dans un autre contexte que le dossier en
		/// cours.
		/// </param>
		/// <param name="avecMajCache">indique si la mémoire cache doit être mis a jour.</param> 
		/// <returns>Le résultat contenant la liste des états.</returns>
		public BusinessResult<IEnumerable<Etat>> ChargerListeEtatParQuery(EtatQuery query, UtiliserValeursBase utiliserDonneesParametrees, bool avecMajCache)
		{
			BusinessResult<IEnumerable<Etat>> result = new BusinessResult<IEnumerable<Etat>>();
			// The parameterised context is memorised before the cache is read, because the
			// condition filter depends on it.
			result.Merge(MemoriserUtiliserDonneesParametrees(utiliserDonneesParametrees));

			if (result.IsSuccess)
			{
				// With avecMajCache the full cached-query path runs, including loading and the
				// rights and option filters. Otherwise only what is already cached is returned,
				// filtered on conditions only.
				if (avecMajCache)
				{
					result.MergeAll(GetEntities(query));
				}
				else
				{
					// query non passé à GetEntities -> application des conditions pour récupérer tous les états du cache
					result.Value = GetEntities();

					// Application des filtres sur les états des tous les états de la données paramétrées
					result.Value = FiltrerListeEtatSelonConditions(query, result.Value, result);

				}
            }

			return result;
		}

		/// <summary>
		/// Permet de filtrer la liste des états sur les conditions indiquées dans <see cref="EtatQuery" />.
		/// </summary>
		/// <param name="publicQuery"></param>
		/// <param name="listeAFiltrer">La liste des états a filtrer.</param>
		/// <param name="brFiltre">Reçoit les erreurs du chargement de l'entreprise et du filtre.</param>
		/// <returns>Les états avec la query en entrée appliqué.</returns>
		public List<Etat> FiltrerListeEtatSelonConditions(EtatQuery publicQuery, IEnumerable<Etat> listeAFiltrer, BusinessResult brFiltre = null)
		{
			List<Etat> etatListApresFiltre = new List<Etat>();
			if (publicQuery != null)
			{
				// Conditions are evaluated only for parameterised data from another context and
				// only when the query asks for it; in every other case the list is returned
				// unchanged.
				if (_utiliserDonneesParametrees?.ContexteSource != null && publicQuery.FiltrerConditions)
				{
					// Les valeurs paramètrées cross contexte correspondent a un autre dossier que le dossier en cours.
					BusinessResult<Dossier> dossierResult = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(publicQuery.DossierId);
					// Conditions need the company; a file that is not a company file keeps its
					// whole list.
					if (dossierResult.IsSuccess && dossierResult.Value != null && dossierResult.Value.EstEntreprise)
					{
						// Chargement du dossier entreprise depuis le cache en cours permet de récupérer une entreprise qui pourrait être fermée.
						BusinessResult<CFGIP.General.Tiers.Entreprise> entrepriseResult = InstanceFor<EntrepriseContextDataProvider>(EntrepriseContextDataProvider.Description).ChargerEntrepriseParId(dossierResult.Value.DossierEntreprise.EntrepriseId);
						// If the company cannot be loaded, or the filter fails, an empty list is
						// returned rather than the unfiltered one, so no report slips through
						// unchecked; the errors go to brFiltre.
						brFiltre?.Merge(entrepriseResult);
						if (!entrepriseResult.IsSuccess || entrepriseResult.Value == null)
						{
							return etatListApresFiltre;
						}

						// On ce recharger les établissements liés aux dossiers.
						BusinessResult<List<Etat>> result = EtatRules.FiltrerListeSurConditions(listeAFiltrer, _fournisseurFiltreEvolue, new FournisseurDictionnaireManager(this), publicQuery.DossierId, entrepriseResult.Value, ApplicationHelper.ModeFonctionnement, _utiliserDonneesParametrees);
						brFiltre?.Merge(result);
						if (!result.IsSuccess)
						{
							return etatListApresFiltre;
						}

						etatListApresFiltre = result.Value;
					}
					else
					{
						etatListApresFiltre = listeAFiltrer.ToList();
					}
				}
				else
				{
					etatListApresFiltre = listeAFiltrer.ToList();
				}
			}
			else
			{
				etatListApresFiltre = listeAFiltrer.ToList();
			}

			return etatListApresFiltre;
		}

		/// <summary>
		/// Donne l'état correspond aux identifiant en paramètre.
		/// </summary>
		/// <param name="identEtat">Identifiant de l'état.</param>
		/// <returns>L'état correspondant.</returns>
		public Etat DonnerEtatParIdentifiantEtat(IdentifiantEtat identEtat)
		{
			// Only the reports already in the cache are searched; nothing is loaded here.
			IEnumerable<Etat> listeEtatsCharges = GetEntities();

			// Les états viennent de getEntities qui seront dans la même session que les valeurs paramétrées, il manque juste le clone à passer en paramètre de valeurs.
			if (listeEtatsCharges.Any())
			{
				// A report is matched on code, scope and report type together; null is returned
				// when none matches.
				Etat etatCorrespondant = listeEtatsCharges.FirstOrDefault(et => string.Equals(et.Code, identEtat.Code) && Equals(et.PerimetreId, identEtat.PerimetreId) && et.TypeEtat.Equals(identEtat.TypeEtat));
				return etatCorrespondant;
			}

			return null;
		}

		/// <summary>
		/// Donne l'identivant d'état correspond à l'état en paramètre.
		/// </summary>
		/// <param name="etat">L'état.</param>
		/// <returns>L'identiant de l'état.</returns>
		public IdentifiantEtat DonnerIdentifiantEtatParEtat(Etat etat)
		{
			// Initialisation
			if (_listeIdentifiantEtatPourLookuInForm == null)
			{
				// The list is created lazily, and identifiers are reused so the same report always
				// yields the same instance.
				_listeIdentifiantEtatPourLookuInForm = new List<IdentifiantEtat>();
			}

			IdentifiantEtat identifiantEtat = _listeIdentifiantEtatPourLookuInForm.FirstOrDefault(id => EditionsRules.EstEtatCorrespondAIdentifiantEtat(etat, id));
			// Vérification de nullité pour la création de l'identifiant
			if (identifiantEtat == null)
			{
				identifiantEtat = EditionsRules.DonnerIdentifiantEtat(etat);
				_listeIdentifiantEtatPourLookuInForm.Add(identifiantEtat);
			}

			return identifiantEtat;
		}

		#endregion

		#region Méthodes privées

		/// <summary>
		/// Vérifie si l'état n'est pas lié à une préférence ou si sa préférence est activée pour le dossier
		/// </summary>
		/// <param name="typeEtat">Le type de l'état</param>
		/// <param name="dossierId">Dossier dé sélectionné</param>
		/// <returns>Vrai si l'état n'est pas associé a aucune préférence ou si elle est activée pour le dossier.</returns>
		private bool VerifierPreferenceDossier(TypeEtat typeEtat, Guid dossierId)
		{
			bool ok = true;
			// Only these report types depend on a file option; all other types are always kept.
			if (typeEtat == TypeEtat.GrandLivre || typeEtat == TypeEtat.Balance || typeEtat == TypeEtat.BalanceAgee || typeEtat == TypeEtat.TableauCharges || typeEtat == TypeEtat.CerfaA4)
			{
				// Vérifions si il y a une préférences par état d'activé pour le dossier.
				var prefResponse = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(dossierId);

				// When the preferences fail to load, or the option is unset, the report is hidden.
				if (typeEtat == TypeEtat.GrandLivre || typeEtat == TypeEtat.Balance || typeEtat == TypeEtat.BalanceAgee)
				{
					// Suppresions des états de la gestion analytiques si la fonction est désactivé.
					ok = prefResponse.IsSuccess && prefResponse.Value != null && prefResponse.Value.GestAnal.HasValue && prefResponse.Value.GestAnal.Value;
				}
				else if (typeEtat == TypeEtat.TableauCharges || typeEtat == TypeEtat.CerfaA4)
				{
					// Suppresions des états du simulateur fiscaliste si la fonction est désactivé.
					ok = prefResponse.IsSuccess && prefResponse.Value != null && prefResponse.Value.SimulateurFiscal.HasValue && prefResponse.Value.SimulateurFiscal.Value;
				}
			}

			return ok;
		}

		/// <summary>
		/// Permet de memorise les utiliser donnees parametres.
		/// </summary>
		/// <param name="utiliserDonneesParametrees">
		/// Gestion des données paramètrées de récupération de données dans un autre contexte que le dossier en
		/// cours.
		/// </param>
		/// <returnsTxt>contient erreur/warning.</returnsTxt>
		private BusinessResult MemoriserUtiliserDonneesParametrees(UtiliserValeursBase utiliserDonneesParametrees)
		{
			BusinessResult result = new BusinessResult();
			// The first context given is kept for the life of this provider; later calls only
			// re-initialise its source context, possibly with null.
			if (_utiliserDonneesParametrees == null)
			{
				_utiliserDonneesParametrees = utiliserDonneesParametrees;
			}
			else
			{
				result.Merge(_utiliserDonneesParametrees.InitialiserContexte(utiliserDonneesParametrees?.ContexteSource));
			}

			return result;
		}

		#endregion
	}
}
