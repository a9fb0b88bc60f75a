/*
 * Serves lists of EtatForme records. Each list is loaded from a streaming service for a query and
 * kept in an application-scoped cache, then narrowed for each caller by entreprise conditions and
 * destinataire, and reordered. Cache reuse depends only on perimeter, type, code, version and
 * dossier, so queries that differ in other fields share one loaded list. Every load also adds to
 * an instance-held list of IdentifiantForme without duplicates, and the lookup methods read and
 * extend that list. ChargerListeEtatFormeParQuery stores the UtiliserValeursBase before loading,
 * because condition filtering only runs once that context exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class EtatFormeQueryDataProvider : QueryBusinessDataProviderBase<EtatFormeQueryDataProvider, Guid, EtatForme, EtatFormeQuery>
    {
        #region Membres privés
        /// <summary>
        /// Identifiers collected from every loaded or looked-up EtatForme. It is null until
        /// MetAjourIdentifiantsFormeSiNecessaire or DonnerIdentifiantFormeParEtatForme first
        /// creates it, and nothing in this class ever clears it.
        /// </summary>
        private List<IdentifiantForme> _listeIdentifiantEtatFormePourLookupInForm;
        /// <summary>
        /// Set by the first call to MemoriserUtiliserDonneesParametrees. While it or its
        /// ContexteSource is null, FiltrerEtatFormeSelonConditions passes lists through without
        /// condition filtering.
        /// </summary>
        private UtiliserValeursBase _utiliserDonneesParametrees;

        /// <summary>
        /// One instance per provider, handed to EtatFormeRules.FiltrerListeSurConditions on every
        /// condition filter.
        /// </summary>
        private readonly FournFiltreEvolueCptaManager _fournisseurFiltreEvolue = new FournFiltreEvolueCptaManager();
        #endregion

        static EtatFormeQueryDataProvider()
        {
            Description.QueryCacheDescription = new QueryCacheDescription<Guid, EtatForme, EtatFormeQuery>(ObjectScope.Application);
            // The handler decides whether a new query can reuse a cached result instead of calling
            // LoadEntities again.
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        #region Propriétés privées
        /// <summary>
        /// Resolved through InstanceFor on each access. FiltrerEtatFormeUtilisables uses it to
        /// fetch the formes that états reference.
        /// </summary>
        private FormeEditionDataProvider FormeEditionDataProvider => InstanceFor<FormeEditionDataProvider>(FormeEditionDataProvider.DataProviderDescription);
        #endregion

        #region Méthodes privées statiques
        /// <summary>
        /// Returns true only when the état has all three parts needed to build an IdentifiantForme:
        /// a perimeter id, a type id and a non-empty forme code. A null état gives false.
        /// </summary>
        private static Boolean EstEtatReferencantNouvelleForme(EtatForme etatAChecker)
        {
            if (etatAChecker != null)
            {
                if (etatAChecker.PerimetreIdForme.HasValue)
                {
                    if (etatAChecker.TypeFormeId.HasValue)
                    {
                        return !String.IsNullOrEmpty(etatAChecker.CodeForme);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Besides matching code, type and perimeter, the forme must have a non-null Version. An
        /// état whose forme is returned without a version counts as unusable.
        /// </summary>
        private static Boolean EstEtatFormeUtilisable(EtatForme etatForme, List<Forme> formeValides)
        {
            return formeValides.FirstOrDefault(fo => Equals(fo.Code, etatForme.CodeForme)
                                                     && fo.TypeForme == etatForme.TypeFormeId
                                                     && Equals(fo.PerimetreId, etatForme.PerimetreIdForme)
                                                     && fo.Version != null) != null;
        }
        #endregion

        #region Méthodes publiques
        /// <summary>
        /// Each état is mapped to an identifier already in the lookup list. États with no match are
        /// dropped, so the result keeps input order but can be shorter than the input.
        /// </summary>
        public List<IdentifiantForme> ListeEtatFormeToListeIdentifiantForme(IEnumerable<EtatForme> value)
        {
            List<IdentifiantForme> uersImport = new List<IdentifiantForme>();

            // si jamais la liste n'a pas été chargé on force le chargement pour le lookup suivant sinon il aboutit jamais
            if(_listeIdentifiantEtatFormePourLookupInForm.IsNullOrEmpty())
            {
                // If GetEntities yields nothing, the list stays empty and every item below is
                // dropped.
                MetAjourIdentifiantsFormeSiNecessaire(GetEntities());
            }

            if (_listeIdentifiantEtatFormePourLookupInForm != null)
            {
                foreach (EtatForme item in value)
                {
                    IdentifiantForme identificationForme = _listeIdentifiantEtatFormePourLookupInForm.FirstOrDefault(id => EditionsRules.EstEtatFormeCorrespondAIdentifiantForme(item, id));

                    if (identificationForme != null)
                    {
                        uersImport.Add(identificationForme);
                    }
                }
            }

            return uersImport;
        }
        #endregion

        #region Méthodes redéfinies
        /// <summary>
        /// Code and version are compared case-insensitively, so "abc" and "ABC" share a cache
        /// entry. ContexteTravail is sent to the service on load but is not compared here, so a
        /// list loaded under one context is reused for another. FiltrerConditions and Destinataire
        /// are applied after the cache, in ConvertToPublicResult.
        /// </summary>
        private static Boolean QueryCacheDescription_AreEqualsEvent(EtatFormeQuery publicQuery, EtatFormeQuery cachedQuery)
        {
            return publicQuery.PerimetreEtatId.IsEqual(cachedQuery.PerimetreEtatId)
                   && publicQuery.TypeEtat == cachedQuery.TypeEtat
                   && publicQuery.CodeEtat.EqualsIgnoreCase(cachedQuery.CodeEtat)
                   && publicQuery.NoVersionEtat.EqualsIgnoreCase(cachedQuery.NoVersionEtat)
                   && publicQuery.DossierId.IsEqual(cachedQuery.DossierId);
        }

        /// <summary>
        /// The first call keeps the given object itself. Later calls keep that stored object and
        /// call InitialiserContexte with the new argument's ContexteSource (null when the argument
        /// is null), returning that call's result.
        /// </summary>
        private BusinessResult MemoriserUtiliserDonneesParametrees(UtiliserValeursBase utiliserDonneesParametrees)
        {
            BusinessResult br = new BusinessResult();
            if (_utiliserDonneesParametrees == null)
            {
                _utiliserDonneesParametrees = utiliserDonneesParametrees;
            }
            else
            {
                br.Merge(_utiliserDonneesParametrees.InitialiserContexte(utiliserDonneesParametrees?.ContexteSource));
            }

            return br;
        }

        /// <summary>
        /// 
        /// GIVEN le listProvider et EtatFormeQuery de publicQuery et de cachedQuery
        /// WHEN on essaye de charger la liste des étatForme
        /// THEN télécharge la liste du EtatForme en téléchargeant le fichier selonl'étatFormeQuery
        /// </summary>
        protected override BusinessResult<IEnumerable<EtatForme>> LoadEntities(EtatFormeQuery query)
        {
            BusinessResult<IEnumerable<EtatForme>> brReponse = new BusinessResult<IEnumerable<EtatForme>>();
            // The service is released in the finally block even when ChargerEtatForme throws.
            IGEEtatStreamingService streamingService = ServiceProviderHelper<IGEEtatStreamingService>.Instance;
            try
            {
                using (ListeEtatFormeStreaming fichierImport = streamingService.ChargerEtatForme(new ParametresChargementEtatForme
                {
                    PerimetreEtatId = query.PerimetreEtatId,
                    TypeEtat = query.TypeEtat,
                    CodeEtat  = query.CodeEtat,
                    NoVersion = query.NoVersionEtat,
                    DossierId = query.DossierId,
                    NiveauChargement = NiveauContenuEtatForme.ListeIdFormePourLookup,
                    ContexteTravail = query.ContexteTravail,
                    Destinataire = query.Destinataire
                }))
                {
                    // Value is set only on success; a failed load leaves it unset and carries the
                    // errors.
                    brReponse.Merge(fichierImport.Br);
                    if (brReponse.IsSuccess)
                    {
                        brReponse.Value = fichierImport.ListeEtatForme;
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(streamingService);
            }

            // This runs even after a failed load. An empty or null list only ensures the
            // identifier list exists.
            MetAjourIdentifiantsFormeSiNecessaire(brReponse.Value);

            return brReponse;
        }

        /// <summary>
        /// Adds identifiers, skipping those EditionsRules.IdentifiantFormeIdentique finds already
        /// present. Each check scans the whole list, so the cost grows with list size times input
        /// size.
        /// </summary>
        public void MetAjourIdentifiantsFormeSiNecessaire(IEnumerable<EtatForme> listeEtatForme)
        {
            if (_listeIdentifiantEtatFormePourLookupInForm == null)
            {
                _listeIdentifiantEtatFormePourLookupInForm = new List<IdentifiantForme>();
            }

            //si liste remplacée de l'état de formes différentes de nulles, on remplie sinon on gérait plus les critères : on s'exposait au problème de cherhc_009
            //pour éviter la boucle
            if (!listeEtatForme.IsNullOrEmpty())
            {
                foreach (EtatForme etatForme in listeEtatForme)
                {
                    IdentifiantForme identFormeRech = EditionsRules.DonnerIdentifiantForme(etatForme);
               
                    if (_listeIdentifiantEtatFormePourLookupInForm.FirstOrDefault(id => EditionsRules.IdentifiantFormeIdentique(id, identFormeRech)) == null)
                    {
                        _listeIdentifiantEtatFormePourLookupInForm.Add(identFormeRech);
                    }
                }
            }
        }

        protected override EtatFormeQuery ConvertToCachedQuery(EtatFormeQuery publicQuery)
        {
            // Only the five fields that the cache equality compares are copied.
            return new EtatFormeQuery
            {
                PerimetreEtatId = publicQuery.PerimetreEtatId,
                TypeEtat = publicQuery.TypeEtat,
                CodeEtat = publicQuery.CodeEtat,
                NoVersionEtat = publicQuery.NoVersionEtat,
                DossierId = publicQuery.DossierId
            };
        }

        /// <summary>
        /// Always true, so ConvertToPublicResult filters every request, including cache hits.
        /// </summary>
        protected override Boolean NeedFilterAfterLoadEntities(EtatFormeQuery cachedQuery, EtatFormeQuery publicQuery)
        {
            return true;
        }

        /// <summary>
        /// Steps run in order: condition filter, then destinataire filter, then EtatFormeRules
        /// reorders the result. Errors from the condition step reach the caller through br.
        /// </summary>
        protected override BusinessResult<IEnumerable<EtatForme>> ConvertToPublicResult(EtatFormeQuery publicQuery, IEnumerable<EtatForme> cachedResult)
        {
            BusinessResult<IEnumerable<EtatForme>> br = new BusinessResult<IEnumerable<EtatForme>>();

            var listeEtatForme = cachedResult;
            listeEtatForme = FiltrerEtatFormeSelonConditions(listeEtatForme, publicQuery, br);
            
            listeEtatForme = AppliquerFiltreDestinataire(listeEtatForme, publicQuery.Destinataire);
            
            br.Value = EtatFormeRules.ReordonnerEtatForme(listeEtatForme);

            return br;
        }

        private List<EtatForme> FiltrerEtatFormeSelonConditions(IEnumerable<EtatForme> listeAFiltrer, EtatFormeQuery publicQuery, BusinessResult<IEnumerable<EtatForme>> brFiltre)
        { 
            List<EtatForme> etatFormeApresFiltre = new List<EtatForme>();

            // Condition filtering needs both a stored context and the query's FiltrerConditions
            // flag. Otherwise the list is copied unchanged.
            if (_utiliserDonneesParametrees?.ContexteSource != null && publicQuery.FiltrerConditions)
            {
                //On va vérifier si le dossier est un dossier entreprise
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> brDossier = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(publicQuery.DossierId);
                // A failed dossier load or a non-entreprise dossier leaves the list unfiltered,
                // and brDossier's messages are not merged into brFiltre.
                if (brDossier.IsSuccess
                    && brDossier.Value != null
                    && brDossier.Value.EstEntreprise)
                {
                    BusinessResult<Entreprise> brEntreprise = InstanceFor<EntrepriseContextDataProvider>(EntrepriseContextDataProvider.Description).ChargerEntrepriseParId(brDossier.Value.DossierEntreprise.EntrepriseId);
                    brFiltre.Merge(brEntreprise);
                    if (brEntreprise.IsSuccess && brEntreprise.Value != null)
                    {
                        BusinessResult<List<EtatForme>> brResultat = EtatFormeRules.FiltrerListeSurConditions(listeAFiltrer, _fournisseurFiltreEvolue, new FournisseurDictionnaireManager(this), publicQuery.DossierId, 
                                                                                                                brEntreprise.Value, ApplicationHelper.ModeFonctionnement, _utiliserDonneesParametrees);
                        // On a failed filter or missing company the result is an empty list, not
                        // the unfiltered one, and the failure is passed on in brFiltre.
                        brFiltre.Merge(brResultat);
                        if (brResultat.IsSuccess)
                        {
                            etatFormeApresFiltre = brResultat.Value;
                        }
                    }
                }
                else
                {
                    etatFormeApresFiltre = listeAFiltrer.ToList();
                }
            }
            else
            {
                etatFormeApresFiltre = listeAFiltrer.ToList();
            }
            
            return etatFormeApresFiltre;
        }

        /// <summary>
        /// Only états with a perimeter, type and forme code trigger the forme check. When none have
        /// them, the input comes back as a list with no destinataire filter applied.
        /// </summary>
        public BusinessResult<List<EtatForme>> FiltrerEtatFormeUtilisables(IEnumerable<EtatForme> listeAFiltrer, EtatFormeQuery query)
        {
            BusinessResult<List<EtatForme>> brReponse = new BusinessResult<List<EtatForme>>();
            brReponse.Value = listeAFiltrer.ToList();

            var listeEtatReferencantNewForme = listeAFiltrer.Where(etf => EstEtatReferencantNouvelleForme(etf));
            if (!listeEtatReferencantNewForme.IsNullOrEmpty())
            {
                // Formes are requested in one call for all referencing états. The .Value accesses
                // are guarded by EstEtatReferencantNouvelleForme.
                var listeIdentificationForme = listeEtatReferencantNewForme.Select(etf => new IdentifiantForme
                {
                    PerimetreId = etf.PerimetreIdForme.Value,
                    TypeForme = etf.TypeFormeId.Value,
                    Code = etf.CodeForme
                });

                if (!listeIdentificationForme.IsNullOrEmpty())
                {
                    BusinessResult<List<Forme>> brFormesEditionFiltrees = FormeEditionDataProvider.ObtenirListeForme(
                                                                                     listeIdentificationForme.ToList(),
                                                                                     query.DossierId, query.FiltrerDroitModule,
                                                                                     query.CodeCollaborateur,
                                                                                     query.SpecificitesAgricoles);
                    
                    brReponse.Merge(brFormesEditionFiltrees);

                    // If ObtenirListeForme fails, Value stays the full input list, the failure is
                    // carried in brReponse, and the destinataire filter still runs.
                    if (brReponse.IsSuccess)
                    {
                        // The test runs on every état in the list, not just the referencing ones.
                        // An état without a forme code then matches only a returned forme with a
                        // null code and null type, so it is normally dropped.
                        brReponse.Value = brReponse.Value.Where(etf => EstEtatFormeUtilisable(etf, brFormesEditionFiltrees.Value)).ToList();
                    }
                }
                if (brReponse.Value.IsNotNullOrEmpty())
                {
                    brReponse.Value = AppliquerFiltreDestinataire(brReponse.Value, query.Destinataire).ToList();
                }
            }

            return brReponse;
        }

        private static IEnumerable<EtatForme> AppliquerFiltreDestinataire(IEnumerable<EtatForme> listeAFiltrer, DestinataireEdition? destinataireDemande)
        {
            var etatsFormesFiltres = listeAFiltrer;
            // A null destinataire means no filtering. The Where is lazy and is evaluated when the
            // result is enumerated.
            if (destinataireDemande != null)
            {
                etatsFormesFiltres = etatsFormesFiltres.Where(etf => EstEtatFormeOKPourDestinataire(etf.ListeDestinataire, destinataireDemande.Value));
            }
            return etatsFormesFiltres;
        }
        
        private static bool EstEtatFormeOKPourDestinataire(List<EtatFormeDestinataire> destinatairesEtatForme, DestinataireEdition destinataireDemande)
        {
            // An état listing no destinataires accepts any requested one. Otherwise the requested
            // destinataire must appear in its list.
            bool isOk = destinatairesEtatForme.IsNullOrEmpty();
            if (!isOk)
            {
                EtatFormeDestinataire etatFormeDestinataire = destinatairesEtatForme.FirstOrDefault(det => det.Destinataire == destinataireDemande);
                isOk = etatFormeDestinataire != null;
            }

            return isOk;
        }

        /// <summary>
        /// 
        /// GIVEN le listeEtatFormeDataProvider, utiliserDonneesParametrees et Query est une instance etatFormeQuery
        /// WHEN on veut avoir la liste du EtatForme avec EtatFormeQuery
        /// THEN retourne la liste du EtatForme dans le cache
        /// </summary>
        public BusinessResult<IEnumerable<EtatForme>> ChargerListeEtatFormeParQuery(EtatFormeQuery query, UtiliserValeursBase utiliserDonneesParametrees)
        {
            BusinessResult<IEnumerable<EtatForme>> brResultat = new BusinessResult<IEnumerable<EtatForme>>();
            // If re-initialising the stored context fails, GetEntities is not called and only the
            // errors are returned.
            brResultat.Merge(MemoriserUtiliserDonneesParametrees(utiliserDonneesParametrees));
            if (brResultat.IsSuccess)
            {
                brResultat.MergeAll(GetEntities(query));
            }

            return brResultat;
        }

        public EtatForme DonnerEtatFormeParIdentifiantEtatForme(System.Guid idEtatForme)
        {
            // This searches the entities from the parameterless GetEntities and returns null when
            // none has the given id.
            var enumerable = GetEntities();
            if (enumerable.Any())
            {
                return enumerable.FirstOrDefault(etfo => etfo.Id.IsEqual(idEtatForme));
            }
            
            return null;
        }

        public IdentifiantForme DonnerIdentifiantFormeParEtatForme(EtatForme etatForme)
        {
            if (_listeIdentifiantEtatFormePourLookupInForm == null)
            {
                _listeIdentifiantEtatFormePourLookupInForm = new List<IdentifiantForme>();
            }

            // A matching identifier is reused. Otherwise one is built and added, so repeated calls
            // for the same état return the same instance.
            IdentifiantForme identFormeRech = _listeIdentifiantEtatFormePourLookupInForm.FirstOrDefault(id => EditionsRules.EstEtatFormeCorrespondAIdentifiantForme(etatForme, id));
            if (identFormeRech == null)
            {
                identFormeRech = EditionsRules.DonnerIdentifiantForme(etatForme);
                _listeIdentifiantEtatFormePourLookupInForm.Add(identFormeRech);
            }

            return identFormeRech;
        }
        #endregion
    }
}
