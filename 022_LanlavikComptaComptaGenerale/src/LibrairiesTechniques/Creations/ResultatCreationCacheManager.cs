/*
 * Refreshes client-side caches after standard ("étalon") elements have been created for one or
 * more exercices of a dossier. Each public Synchroniser overload builds a private
 * ResultatCreationInstanceManager for one exercice. When a provenance is given, its constructor
 * first adds the ResultatCreation's own id to the created-id dictionary that matches that
 * provenance. Executer then passes the keys of each of the seven created-id dictionaries to a
 * dedicated synchroniser, which loads the created items into a query cache, invalidates a provider
 * cache or reloads categories. All outcomes are merged into one BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations
{
    /// <summary>
    /// Gère et maintient a jour les caches des creations étalon de l'application (compte, journaux, etc ...).
    /// </summary>
    public static class ResultatCreationCacheManager
    {
        /// <summary>
        /// Synchronise le cache des créations étalon.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="dossierId"></param>
        /// <param name="listeExerciceId">Liste des exercice à synchroniser.</param>
        /// <param name="resultat"></param>
        /// <param name="provenance"></param>
        /// <returns></returns>
        public static BusinessResult Synchroniser(IObjectProvider provider, Guid dossierId, IEnumerable<Guid> listeExerciceId, ResultatCreation resultat, ProvenanceCreation provenance)
        {
            // A null or empty exercice list gives back this new, empty result and synchronises
            // nothing.
            BusinessResult brRetour = new BusinessResult();
            if (!listeExerciceId.IsNullOrEmpty())
            {
                // The same ResultatCreation is passed for every exercice, so Preparer runs once
                // per exercice against the same object; its ContainsKey guard keeps the second and
                // later runs from adding the id again.
                foreach (Guid exerciceId in listeExerciceId)
                {
                    brRetour.Merge(Synchroniser(provider, dossierId, exerciceId, resultat, provenance));
                    // The result accumulates over the exercices, so one failure stops the loop.
                    // Example: with exercices A, B and C, if B fails then C is never synchronised,
                    // and the returned result holds A's and B's messages.
                    if (!brRetour.IsSuccess)
                    {
                        break;
                    }
                }
            }
            return brRetour;
        }

        /// <summary>
        /// Synchronise le cache des créations étalon.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="resultat"></param>
        /// <returns></returns>
        public static BusinessResult Synchroniser(IObjectProvider provider, Guid dossierId, Guid exerciceId, ResultatCreation resultat)
        {
            // Sans provenance, seules les listes d'éléments créés sont synchronisées.
            ResultatCreationInstanceManager instanceManager = new ResultatCreationInstanceManager(provider, dossierId, exerciceId, resultat);
            // Without a provenance, Preparer is never called, so the resultat's own id is not
            // added to any dictionary.
            return instanceManager.Executer();
        }

        /// <summary>
        /// Synchronise le cache des créations étalon.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="resultat"></param>
        /// <param name="provenance"></param>
        /// <returns></returns>
        public static BusinessResult Synchroniser(IObjectProvider provider, Guid dossierId, Guid exerciceId, ResultatCreation resultat, ProvenanceCreation provenance)
        {
            // This constructor calls Preparer, which can throw NotImplementedException for an
            // unmapped provenance; the exception then leaves Synchroniser before any cache is
            // touched.
            ResultatCreationInstanceManager instanceManager = new ResultatCreationInstanceManager(provider, dossierId, exerciceId, resultat, provenance);
            return instanceManager.Executer();
        }


        /// <summary>
        /// Holds the context of one synchronisation (provider, dossier, exercice, creation result
        /// and optional provenance) and runs the seven synchronisers for it.
        /// </summary>
        private class ResultatCreationInstanceManager
        {
            // Provider de l'application
            protected IObjectProvider Provider
            {
                get;
                private set;
            }

            // Identifiant du dossier courant
            protected Guid DossierId
            {
                get;
                private set;
            }

            // Identifiant de l'exercice courant
            protected Guid ExerciceId
            {
                get;
                private set;
            }            

            // Résultat de création des paramètres étalon
            protected ResultatCreation ResultatCreation
            {
                get;
                private set;
            }

            // Provenance des paramètres
            protected ProvenanceCreation ProvenanceCreation
            {
                get;
                private set;
            }

            // constructeur sans provenance : seules les listes d'éléments créés sont synchronisées
            public ResultatCreationInstanceManager(IObjectProvider provider, Guid dossierId, Guid exerciceId, ResultatCreation resultat)
            {
                this.Provider = provider;
                this.DossierId = dossierId;
                this.ExerciceId = exerciceId;
                this.ResultatCreation = resultat;
            }

            // constructeur
            public ResultatCreationInstanceManager(IObjectProvider provider, Guid dossierId, Guid exerciceId, ResultatCreation resultat, ProvenanceCreation provenance)
            {
                // All fields are set before Preparer runs, because Preparer reads both
                // ResultatCreation and ProvenanceCreation.
                this.Provider = provider;
                this.DossierId = dossierId;
                this.ExerciceId = exerciceId;
                this.ResultatCreation = resultat;
                this.ProvenanceCreation = provenance;
                // Preparer may add the resultat's id to one of its created-id dictionaries, which
                // changes the ResultatCreation the caller passed in.
                this.Preparer();
            }

            // executer
            public BusinessResult Executer()
            {
                // Each synchroniser receives only the keys (element ids) of its dictionary. The
                // string values are not used here.
                BusinessResult brRetour = new BusinessResult();
                // All seven synchronisers run in this fixed order, and a failure in one does not
                // stop the others; every result is merged into brRetour.
                brRetour.Merge(new SynchroniseurCompte(this.Provider, this.DossierId, this.ExerciceId).Executer(this.ResultatCreation.ListeCompteCree.Select(c => c.Key)));
                brRetour.Merge(new SynchroniseurJournal(this.Provider, this.DossierId, this.ExerciceId).Executer(this.ResultatCreation.ListeJournalCree.Select(c => c.Key)));
                brRetour.Merge(new SynchroniseurTVA(this.Provider, this.DossierId, this.ExerciceId).Executer(this.ResultatCreation.ListeTvaCree.Select(c => c.Key)));
                brRetour.Merge(new SynchroniseurActivite(this.Provider, this.DossierId, this.ExerciceId).Executer(this.ResultatCreation.ListeActiviteCree.Select(c => c.Key)));
                brRetour.Merge(new SynchroniseurQuantite(this.Provider, this.DossierId, this.ExerciceId).Executer(this.ResultatCreation.ListeQuantiteCree.Select(c => c.Key)));
                brRetour.Merge(new SynchroniseurAxe(this.Provider, this.DossierId, this.ExerciceId).Executer(this.ResultatCreation.ListeAxeCree.Select(c => c.Key)));
                // Categories come last. Their synchroniser can replace the merged result rather
                // than add to it (see SynchroniseurCategorie).
                brRetour.Merge(new SynchroniseurCategorie(this.Provider, this.DossierId, this.ExerciceId).Executer(this.ResultatCreation.ListeCategorieCree.Select(c => c.Key)));
                return brRetour;
            }

            //Prépare la provenance de création.
            private void Preparer()
            {
                // When there is no creation result, or it has no IdResultat, nothing is added and
                // the provenance is never looked up, so an unmapped provenance raises no exception
                // in that case.
                if (this.ResultatCreation != null)
                {
                     if (ResultatCreation.IdResultat != null)
                    {
                        Dictionary<Guid, string> dico = GetDictionaryFromProvenance(this.ProvenanceCreation);
                        // Dictionary.Add throws on a duplicate key, so the guard lets the same
                        // resultat be prepared more than once, as the multi-exercice overload
                        // does.
                        if (!dico.ContainsKey( ResultatCreation.IdResultat.Value))
                        {
                            // The id is stored with an empty value, because only the keys are read
                            // later in Executer.
                            dico.Add(ResultatCreation.IdResultat.Value, "");
                        }
                            
                    }
                }
            }

            //Donne le dictionnaire correspondant à la provenance de création étalon.
            private Dictionary<Guid, string> GetDictionaryFromProvenance(ProvenanceCreation provenanceCreation)
            {
                // The plain provenances map to their own list. Other provenances share one:
                // default-value integration goes to journals, accounting integration goes to VAT,
                // and each N-1 analytic copy or link creation goes to axes, activities or
                // quantities.
                switch (provenanceCreation)
                {
                    case ProvenanceCreation.Compte:
                        return this.ResultatCreation.ListeCompteCree;
                    case ProvenanceCreation.Tva:
                        return this.ResultatCreation.ListeTvaCree;
                    case ProvenanceCreation.Journal:
                        return this.ResultatCreation.ListeJournalCree;
                    case ProvenanceCreation.Activite:
                        return this.ResultatCreation.ListeActiviteCree;
                    case ProvenanceCreation.Quantite:
                        return this.ResultatCreation.ListeQuantiteCree;
                    case ProvenanceCreation.Axe:
                        return this.ResultatCreation.ListeAxeCree;
                    case ProvenanceCreation.Categorie:
                        return this.ResultatCreation.ListeCategorieCree;
                    case ProvenanceCreation.IntegrationValeurParDefaut:
                        return this.ResultatCreation.ListeJournalCree;
                    case ProvenanceCreation.IntegrationComptable:
                        return this.ResultatCreation.ListeTvaCree;
                    case ProvenanceCreation.CopieAnalytiqueAxeN1:
                    case ProvenanceCreation.CREATION_LIAISON_AXE_ACTIVITE:
                        return this.ResultatCreation.ListeAxeCree;
                    case ProvenanceCreation.CopieAnalytiqueActiviteN1:
                    case ProvenanceCreation.CREATION_LIAISON_EVENEMENT_ACTIVITE:
                        return this.ResultatCreation.ListeActiviteCree;
                    case ProvenanceCreation.CopieAnalytiqueQuantiteN1:
                    case ProvenanceCreation.CREATION_LIAISON_ACTIVITE_QUANTITE:
                        return this.ResultatCreation.ListeQuantiteCree;
                    // Any provenance without a case throws, so each new ProvenanceCreation value
                    // needs a case here.
                    default:
                        throw new NotImplementedException("Vous devez implémenter la nouvelle provenance de création étalon !");
                }
            }
        }



        // Classe abstraite de base de synchronisation cache gui
        private abstract class SynchroniseurResultatCreation
        {
            // Provider parent
            protected IObjectProvider Provider
            {
                // Common context for the seven synchronisers. Each one receives the created ids
                // through Executer and returns a BusinessResult that the instance manager merges.
                get;
                private set;
            }

            // Identifiant du dossier courant
            protected Guid DossierId
            {
                get;
                private set;
            }

            // Identifiant de l'exercice courant
            protected Guid ExerciceId
            {
                get;
                private set;
            }            

            // constructeur
            protected SynchroniseurResultatCreation(IObjectProvider provider, Guid dossierId, Guid exerciceId)
            {
                this.Provider = provider;
                this.DossierId = dossierId;
                this.ExerciceId = exerciceId;
            }

            // Executer
            public abstract BusinessResult Executer(IEnumerable<Guid> listeElementCrees);
        }


        // Synchroniseur pour les comptes
        private class SynchroniseurCompte : SynchroniseurResultatCreation
        {
            // constructeur
            public SynchroniseurCompte(IObjectProvider provider, Guid dossierId, Guid exerciceId)
                : base(provider, dossierId, exerciceId) {}

            // executer
            public override BusinessResult Executer(IEnumerable<Guid> listeElementCrees)
            {
                BusinessResult brRetour = new BusinessResult();
                // When no account was created, no load and no cache change happen, and an empty
                // result is returned.
                if (listeElementCrees.HasElement())
                {
                    // Duplicate ids are removed before loading. The third argument sets how much
                    // of each account is loaded for the cache.
                    BusinessResult<List<Compte>> resultatChargementComptes = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteService>.Instance.ChargerListeCompteParId(this.DossierId, this.ExerciceId, listeElementCrees.Distinct(), CompteRules.DonnerNiveauContenuCache());
                    // The load result is merged, so a failed load shows up in the returned result
                    // even though the cache is left unchanged.
                    brRetour.Merge(resultatChargementComptes);
                    // The accounts are added only when the load succeeded and returned at least
                    // one account.
                    if (resultatChargementComptes.IsSuccess && resultatChargementComptes.Value != null && resultatChargementComptes.Value.Count > 0)
                    {
                        // The filter is scoped to the current dossier and exercice, so the
                        // accounts go into the cached query for that pair.
                        var visuel = new FiltreVisuelCompte { FiltreCompte = new FiltreCompte { DossierId = this.DossierId, ExerciceId = this.ExerciceId } };
                        brRetour.Merge(Provider.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).AjouterListeCompteDansQueryCache(resultatChargementComptes.Value, visuel));
                    }
                }
                return brRetour;
            }          
        }


        // Synchroniseur pour les journaux
        private class SynchroniseurJournal : SynchroniseurResultatCreation
        {
            // Constructeur
            public SynchroniseurJournal(IObjectProvider provider, Guid dossierId, Guid exerciceId)
                : base(provider, dossierId, exerciceId) {}

            // Executer
            public override BusinessResult Executer(IEnumerable<Guid> listeElementCrees)
            {
                // For journals, the created ids themselves are not read; they only decide whether
                // the cache is dropped.
                BusinessResult brRetour = new BusinessResult();
                if (listeElementCrees.HasElement())
                {
                     // The whole journal cache for this dossier and exercice is invalidated
                     // instead of adding the new journals to it. The result stays empty.
                     Provider.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).InvaliderCache(this.DossierId, this.ExerciceId);
                }
                return brRetour;
            }                    
        }


        // Synchroniseur pour les taxes
        private class SynchroniseurTVA : SynchroniseurResultatCreation
        {
            // constructeur
            public SynchroniseurTVA(IObjectProvider provider, Guid dossierId, Guid exerciceId)
                : base(provider, dossierId, exerciceId) { }

            // Executer
            public override BusinessResult Executer(IEnumerable<Guid> listeElementCrees)
            {
                BusinessResult brRetour = new BusinessResult();
                if (listeElementCrees.HasElement())
                {
                    // The exercice is not passed to the VAT cache invalidation, only null and the
                    // dossier id.
                    Provider.InstanceFor<TVADataProvider>(TVADataProvider.Description).InvaliderCache(null,this.DossierId);
                }
                return brRetour;
            }                        
        }


        // Synchroniseur pour les activités
        private class SynchroniseurActivite : SynchroniseurResultatCreation
        {
            // constructeur
            public SynchroniseurActivite(IObjectProvider provider, Guid dossierId, Guid exerciceId)
                : base(provider, dossierId, exerciceId) { }

            // Executer
            public override BusinessResult Executer(IEnumerable<Guid> listeElementCrees)
            {
                BusinessResult brRetour = new BusinessResult();
                if (listeElementCrees.HasElement())
                {
                    // Duplicate ids are removed before the activities are loaded for this dossier
                    // and exercice.
                    BusinessResult<List<Activite>> resultatChargementActivites = Lanlavik.ServiceModel.ServiceProviderHelper<IActiviteService>.Instance.ChargerListeActiviteParId(null, this.DossierId, this.ExerciceId, listeElementCrees.Distinct());
                    brRetour.Merge(resultatChargementActivites);
                    // Unlike accounts, the list count is not checked, so an empty list that loaded
                    // successfully is still handed to the cache.
                    if (resultatChargementActivites.IsSuccess && resultatChargementActivites.Value != null)
                    {
                        brRetour.Merge(Provider.InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).AjouterListeActiviteDansQueryCache(resultatChargementActivites.Value));
                    }
                }
                return brRetour;
            }                        
        }


        // Synchroniseur pour les quantités
        private class SynchroniseurQuantite : SynchroniseurResultatCreation
        {
            // constructeur
            public SynchroniseurQuantite(IObjectProvider provider, Guid dossierId, Guid exerciceId)
                : base(provider, dossierId, exerciceId) { }

            // Executer
            public override BusinessResult Executer(IEnumerable<Guid> listeElementCrees)
            {
                BusinessResult brRetour = new BusinessResult();
                if (listeElementCrees.HasElement())
                {
                   // Quantities get an invalidation scoped to dossier and exercice, with null as
                   // the first argument; the created ids are not read.
                   Provider.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).InvaliderCache(null,this.DossierId, this.ExerciceId);
                }
                return brRetour;
            }                        
        }


        // Synchroniseur pour les axes
        private class SynchroniseurAxe : SynchroniseurResultatCreation
        {
            // constructeur
            public SynchroniseurAxe(IObjectProvider provider, Guid dossierId, Guid exerciceId)
                : base(provider, dossierId, exerciceId) { }

            // Executer
            public override BusinessResult Executer(IEnumerable<Guid> listeElementCrees)
            {
                BusinessResult brRetour = new BusinessResult();
                if (listeElementCrees.HasElement())
                {
                    // The axe cache for this dossier and exercice is invalidated; the result
                    // returned stays empty.
                    Provider.InstanceFor<AxeDataProvider>(AxeDataProvider.Description).InvaliderCache(this.DossierId, this.ExerciceId);
                }
                return brRetour;
            }                        
        }

        // Synchroniseur pour les categories
        private class SynchroniseurCategorie : SynchroniseurResultatCreation
        {
            // constructeur
            public SynchroniseurCategorie(IObjectProvider provider, Guid dossierId, Guid exerciceId)
                : base(provider, dossierId, exerciceId) { }

            // Executer
            public override BusinessResult Executer(IEnumerable<Guid> listeElementCrees)
            {
                BusinessResult brRetour = new BusinessResult();
                if (listeElementCrees.HasElement())
                {
                    // Categories are refreshed per domain, so the current dossier is loaded first
                    // to read its DomaineId.
                    BusinessResult<Dossier> dossier = Provider.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(DossierId);
                    brRetour.Merge(dossier);
                    // When the dossier load fails or returns no dossier, neither category cache is
                    // touched and the merged load error is returned.
                    if (brRetour.IsSuccess && dossier.Value != null)
                    {
                        // The refresh result replaces brRetour instead of being merged. This is
                        // possible because at this point brRetour holds only the successful
                        // dossier load.
                        brRetour = Provider.InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description).RafraichirCacheCategorie(dossier.Value.DomaineId, DossierId);
                        // The general category cache is cleared even when the refresh above
                        // reports an error.
                        Provider.InstanceFor<CategorieDataProvider>(CategorieDataProvider.Description).ClearCache();
                    }
                }
                return brRetour;
            }                        
        }
    }
}
