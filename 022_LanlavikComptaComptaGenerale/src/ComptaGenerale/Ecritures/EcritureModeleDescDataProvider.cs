using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    ///     Le provider de données de l'entité <see cref="EcritureModeleDescription" />.
    /// </summary>
    public class EcritureModeleDescDataProvider : BusinessDataProviderBase
    {
        #region Propriétés

        /// <summary>
        ///     Description de l'objet permettant de retrouver et d'instancier l'objet.
        /// </summary>
        public static BusinessDataProviderDescription<EcritureModeleDescDataProvider> Description { get; } = new BusinessDataProviderDescription<EcritureModeleDescDataProvider>(ObjectScope.Application);

        /// <summary>
        ///     Description de l'objet permettant de retrouver et d'instancier l'objet.
        /// </summary>
        private static CacheDescription<Guid, EcritureModeleDescription> _modeleEcriCacheDescription = new CacheDescription<Guid, EcritureModeleDescription>(ObjectScope.Context);

        /// <summary>
        ///     Description de l'objet permettant de retrouver et d'instancier l'objet.
        /// </summary>
        private static CacheDescription<Guid, EcritureModeleEtalon> _modeleEcriEtalonCacheDescription = new CacheDescription<Guid, EcritureModeleEtalon>(ObjectScope.Context);

        /// <summary>
        ///     Description de l'objet permettant de retrouver et d'instancier l'objet.
        /// </summary>
        private static CacheDescription<Guid, EcritureModeleDescription> _modeleEcriLieAEtalonCacheDescription = new CacheDescription<Guid, EcritureModeleDescription>(ObjectScope.Context);

        /// <summary>
        ///     Recupere le cache des ecriture liees
        /// </summary>
        private Cache<Guid, EcritureModeleDescription> CacheModeleEcri
        {
            get
            {
                var cacheService = InstanceFor<Cache<Guid, EcritureModeleDescription>>(_modeleEcriCacheDescription);
                return cacheService;
            }
        }

        /// <summary>
        ///     Recupere le cache des ecriture liees etalons
        /// </summary>
        private Cache<Guid, EcritureModeleEtalon> CacheModeleEcriEtalon
        {
            get
            {
                var cacheService = InstanceFor<Cache<Guid, EcritureModeleEtalon>>(_modeleEcriEtalonCacheDescription);
                return cacheService;
            }
        }

        /// <summary>
        ///     Recupere le cache des ecriture liees modele etalons
        /// </summary>
        private Cache<Guid, EcritureModeleDescription> CacheModeleEcriLieAEtalon
        {
            get
            {
                var cacheService = InstanceFor<Cache<Guid, EcritureModeleDescription>>(_modeleEcriLieAEtalonCacheDescription);
                return cacheService;
            }
        }

        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Initialise le cache
        /// </summary>
        /// <param name="dossierId"> Dossier</param>
        /// <returns> résultat de l'appel Bl</returns>
        private BusinessResult InitilisationCache(Guid dossierId)
        {
            var result = new BusinessResult();

            // The cache is loaded once per session scope, whatever dossierId is passed. A later
            // call with another file reuses the first file's templates until InvaliderDonnees
            // resets the state.
            if (CacheModeleEcri.State != CacheState.Loaded)
            {
                var brliste = ServiceProviderHelper<IModeleEcritureService>.Instance.ChargerListeModelesAvecEcriture(dossierId);
                var listeEcritureModels = brliste.Value;
                result.Merge(brliste);
                // On failure the state is left uninitialised, so the next call retries the load.
                // Entries already added stay in the cache and may be added again on retry.
                if (brliste.IsSuccess)
                {
                    foreach (var item in listeEcritureModels)
                    {
                        CacheModeleEcri.Add(item.Id, item);
                    }

                    CacheModeleEcri.State = CacheState.Loaded;
                }
            }

            return result;
        }


        /// <summary>
        /// Initialise le cache
        /// </summary>
        /// <param name="dossierId"> Dossier</param>
        /// <returns> résultat de l'appel Bl</returns>
        private BusinessResult InitilisationCacheEtalon(Guid dossierId)
        {
            var result = new BusinessResult();

            if (CacheModeleEcriEtalon.State != CacheState.Loaded)
            {
                var brliste = ServiceProviderHelper<IModeleEcritureService>.Instance.ChargerListeModeleEcritureEtalon(dossierId);
                var listeEcritureModels = brliste.Value;
                result.Merge(brliste);
                // Also requires a non-null list, so an empty service answer with success leaves
                // the cache uninitialised and triggers a reload on every call.
                if (result.IsSuccess && listeEcritureModels != null)
                {
                    foreach (var item in listeEcritureModels)
                    {
                        // Keyed by the reference template id, not by a local template id. Lookups
                        // in this cache must therefore use ModeleEcritureDescEtalonId.
                        CacheModeleEcriEtalon.Add(item.ModeleEcritureDescEtalonId, item);
                    }

                    CacheModeleEcriEtalon.State = CacheState.Loaded;
                }
            }


            return result;
        }

        /// <summary>
        /// Charge la liste des modèles d'écritures.
        /// </summary>
        /// <param name="dossierId">Dossier.</param>
        /// <returns>Liste des modèles d'écritures.</returns>
        public BusinessResult<IEnumerable<EcritureModeleDescription>> DonneListeModeleEcri(Guid dossierId)
        {
            var result = new BusinessResult<IEnumerable<EcritureModeleDescription>>();
            result.Merge(InitilisationCache(dossierId));
            if (result.IsSuccess)
            {
                result.Value = CacheModeleEcri.Values;
            }

            return result;
        }

        /// <summary>
        /// Charge la liste des modèles d'écritures.
        /// </summary>
        /// <param name="dossierId">Dossier.</param>
        /// <returns>Liste des modèles d'écritures.</returns>
        public BusinessResult<IEnumerable<EcritureModeleEtalon>> DonneListeModeleEcriEtalon(Guid dossierId)
        {
            var result = new BusinessResult<IEnumerable<EcritureModeleEtalon>>();
            result.Merge(InitilisationCacheEtalon(dossierId));
            if (result.IsSuccess)
            {
                result.Value = CacheModeleEcriEtalon.Values;
            }

            return result;
        }

        /// <summary>
        /// Donne le modèle par son identifiant
        /// </summary>
        /// <param name="dossierId"> Le dossier</param>
        /// <param name="modeleId"> Le modele</param>
        /// <returns> le modèle</returns>
        public BusinessResult<EcritureModeleDescription> DonneModeleEcri(Guid dossierId, Guid modeleId)
        {
            var result = new BusinessResult<EcritureModeleDescription>();
            result.Merge(InitilisationCache(dossierId));
            if (result.IsSuccess)
            {
                // A template missing from the bulk load, for example one created after
                // initialisation, is fetched individually and then added to the cache.
                if (CacheModeleEcri.ContainsByTechnicalKey(modeleId))
                {
                    result.Value = CacheModeleEcri.GetByTechnicalKey(modeleId);
                }
                else
                {
                    var brModele = ServiceProviderHelper<IModeleEcritureService>.Instance.ChargerModeleEcritureDescription(dossierId, modeleId, true);

                    result.Merge(brModele);
                    if (result.IsSuccess && brModele.Value != null)
                    {
                        result.Value = brModele.Value;
                        CacheModeleEcri.Add(brModele.Value.Id, brModele.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Donne le modèle par son Code
        /// </summary>
        /// <param name="dossierId"> Le dossier</param>
        /// <param name="modeleCode"> Le code du modèle</param>
        /// <returns> le modèle</returns>
        public BusinessResult<EcritureModeleDescription> DonneModeleEcriParCode(Guid dossierId, string modeleCode)
        {
            var result = new BusinessResult<EcritureModeleDescription>();
            result.Merge(InitilisationCache(dossierId));
            if (result.IsSuccess)
            {
                // Exact, case-sensitive code comparison without trimming. ExisteCode trims both
                // sides, so "A1 " can be reported as already used here yet not be found by code.
                result.Value = CacheModeleEcri.Values.Where(m => string.Equals(m.Code, modeleCode)).FirstOrDefault();
            }

            return result;
        }

        /// <summary>
        /// Donne le modèle étalon par son Code
        /// </summary>
        /// <param name="dossierId"> Le dossier</param>
        /// <param name="modeleCode"> Le code du modèle</param>
        /// <returns> le modèle</returns>
        public BusinessResult<EcritureModeleEtalon> DonneModeleEcriEtalonParCode(Guid dossierId, string modeleCode)
        {
            var result = new BusinessResult<EcritureModeleEtalon>();
            result.Merge(InitilisationCacheEtalon(dossierId));
            if (result.IsSuccess)
            {
                result.Value = CacheModeleEcriEtalon.Values.Where(m => string.Equals(m.Code, modeleCode)).FirstOrDefault();
            }

            return result;
        }

        /// <summary>
        /// Invalider le cache
        /// </summary>
        public void InvaliderDonnees()
        {
            CacheModeleEcri.Clear();
            CacheModeleEcri.State = CacheState.Empty;
        }

        /// <summary>
        /// Invalider le cache
        /// </summary>
        public void InvaliderDonneesEtalon()
        {
            CacheModeleEcriEtalon.Clear();
            CacheModeleEcriEtalon.State = CacheState.Empty;
        }

        /// <summary>
        /// (Le cache @see<CacheModeleEcri>) est mise à jour avec le modele spécifié
        /// </summary>
        /// <param name="modele"> Le model d'ecriture</param>
        public void AjouterModeleEcri(EcritureModeleDescription modele)
        {
            // Removing any existing entry first lets this act as an upsert, so adding a template
            // already present replaces it.
            if (CacheModeleEcri.ContainsByTechnicalKey(modele.Id))
            {
                CacheModeleEcri.RemoveByTechnicalKey(modele.Id);
            }

            CacheModeleEcri.Add(modele.Id, modele);
        }

        /// <summary>
        /// (Le cache @see<CacheModeleEcri>) est mise à jour avec le modele spécifié
        /// </summary>
        /// <param name="modele"> Le model d'ecriture</param>
        public void MettreAJourModeleEcri(EcritureModeleDescription modele)
        {
            // Only templates already in the cache are refreshed. The cached entry is replaced by a
            // fresh server copy, not by the object passed in. If the reload fails, the template
            // simply disappears from the cache until the next full load.
            if (modele != null && CacheModeleEcri.ContainsByTechnicalKey(modele.Id))
            {
                CacheModeleEcri.RemoveByTechnicalKey(modele.Id);
                var brModele = ServiceProviderHelper<IModeleEcritureService>.Instance.ChargerModeleEcritureDescription(modele.IdDossier, modele.Id, false);
                if (brModele.IsSuccess && brModele.Value != null)
                {
                    CacheModeleEcri.Add(brModele.Value.Id, brModele.Value);
                }
            }
        }

        /// <summary>
        /// Le modele spécifié est retiré du cache @see<CacheModeleEcri>
        /// </summary>
        /// <param name="modele"> Le model d'ecriture</param>
        public void SupprimerModeleEcri(EcritureModeleDescription modele)
        {
            CacheModeleEcri.RemoveByTechnicalKey(modele.Id);
        }

        /// <summary>
        /// Retourne la liste des catégories présentes dans les modeles 
        /// </summary>
        /// <param name="dossierId"> le dossier</param>
        /// <returns> La liste des categories </returns>
        public List<string> ObtientCategories(Guid dossierId)
        {
            // Sorting happens before Distinct, and the result keeps that order. A template whose
            // category is null throws here.
            var liste = DonneListeModeleEcri(dossierId).Value.Select(item => item.Categorie.Libelle).OrderBy(Libelle => Libelle).Distinct().AsEnumerable<string>();
            return liste.ToList();
        }

        /// <summary>
        /// Retourne la liste des codes des modeles
        /// </summary>
        /// <param name="dossierId"> Le dossier </param>
        /// <returns> La liste des codes </returns>
        public List<string> ObtientCodes(Guid dossierId)
        {
            return DonneListeModeleEcri(dossierId).Value.Select(item => item.Code).OrderBy(Code => Code).AsEnumerable().ToList();
        }

        /// <summary>
        /// Vérifie si le code est dèjà utilisé par un modèle d'écriture de la bdd
        /// </summary>
        /// <param name="dossierId"> Le dossier </param>
        /// <param name="code"> Le code </param>
        /// <param name="id"> l'id du modèle d'écriture sélectionné</param>
        /// <returns> true si le code existe déjà </returns>
        public bool ExisteCode(Guid dossierId, string code, Guid id)
        {
            // The template whose id is passed is excluded, so editing a template does not count
            // its own code as a duplicate. Both codes are trimmed but the comparison stays
            // case-sensitive.
            return !DonneListeModeleEcri(dossierId).Value.Where(item => string.Equals(item.Code.Trim(), code.Trim()) && !GuidHelper.IsEqual(item.Id, id)).Select(item => item.Code).OrderBy(Code => Code).AsEnumerable().IsEmpty();
        }

        ///<summary>
        /// Met à jour la date échéance du modèle d'écriture
        /// </summary>
        /// <param name="saisieEcrituresInfosAnnexesModele"> infos pour mettre à jour la date d'échéance du modèle</param>
        public void MettreAJourDtEcheModele(SaisieEcrituresInfosAnnexesModele saisieEcrituresInfosAnnexesModele)
        {
            if (saisieEcrituresInfosAnnexesModele.EstDateEcheanceAMettreAJour)
            {
                var modele = DonneModeleEcri(saisieEcrituresInfosAnnexesModele.DossierId, saisieEcrituresInfosAnnexesModele.ModeleId);
                if (modele.IsSuccess && modele.Value != null)
                {
                    // Only the cached object is changed in memory. Nothing here writes the new due
                    // date back to the server.
                    modele.Value.ProchaineEcheance = saisieEcrituresInfosAnnexesModele.DateEcheance;
                }
            }
        }

        /// <summary>
        /// Charge la liste des modèles d'écritures
        /// </summary>
        /// <param name="dossierId">Dossier</param>
        /// <param name="filtre">Filtre</param>
        /// <returns>Liste des modèles d'écritures</returns>
        public BusinessResult<List<EcritureModeleDescription>> ChargerListeFiltreeModele(Guid dossierId, FiltreEcrituresPeriodiques filtre)
        {
            var br = new BusinessResult<List<EcritureModeleDescription>>();
            br.Value = new List<EcritureModeleDescription>();

            // With no filter or an empty file id, the result is an empty list with success, not an
            // error.
            if (filtre != null && !dossierId.IsNullOrEmpty())
            {
                var brListeCacheEcriture = DonneListeModeleEcri(dossierId);
                br.Merge(brListeCacheEcriture);

                if (brListeCacheEcriture.IsSuccess && brListeCacheEcriture.Value != null)
                {
                    //Filtre d'écritures à générer
                    var resultat = brListeCacheEcriture.Value.Where(m =>
                       (m.Periodicite != PeriodiciteEcritureModele.Aucune) &&
                       (m.ProchaineEcheance.HasValue) &&
                       (m.ProchaineEcheance.Value.IsGreaterThanOrEqualTo(filtre.DateDebutEch, DateComparisonType.DateOnly)) &&
                       (m.ProchaineEcheance.Value.IsLessThanOrEqualTo(filtre.DateFinEch, DateComparisonType.DateOnly)) &&
                       m.DisposeEcritureLiee);

                    //Filtre des écritures non périodiques si leur affichage est demandé
                    var resultatNonPeriodique = (filtre.AfficherModeleNonPeriodique) ? brListeCacheEcriture.Value.Where(m =>
                        (m.Periodicite == PeriodiciteEcritureModele.Aucune) &&
                        m.DisposeEcritureLiee) : null;

                    if (resultat != null && resultat.HasElement())
                    {
                        br.Value.AddRange(resultat);
                    }

                    if (resultatNonPeriodique != null && resultatNonPeriodique.HasElement())
                    {
                        br.Value.AddRange(resultatNonPeriodique);
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Filtrer une liste de modèle
        /// </summary>
        /// <param name="listeAFiltrer">La liste avec tous les modéles à filtrer</param>
        /// <param name="filtre">Le filtre</param>
        /// <returns>La liste filtré</returns>
        public BusinessResult<List<EcritureModeleDescription>> FiltrerListeModele(IEnumerable<EcritureModeleDescription> listeAFiltrer, FiltreEcritureModele filtre)
        {
            var br = new BusinessResult<List<EcritureModeleDescription>>();
            var tri = new List<EcritureModeleDescription>();
            //Filtre
            if (filtre != null)
            {
                var dataProviderExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
                var brExo = dataProviderExercice.ChargerExercice(filtre.DossierId, filtre.ExerciceId);
                br.Merge(brExo);
                if (br.IsSuccess && brExo.Value != null)
                {
                    // Templates without a next due date pass the fiscal-year filter; dated ones
                    // must fall within the fiscal year, by day and inclusive. If the fiscal year
                    // does not load, tri stays empty, so every later filter returns nothing.
                    tri = listeAFiltrer.Where(modele => modele.DisposeEcritureLiee &&
                    (modele.ProchaineEcheance.HasValue ?
                       modele.ProchaineEcheance.HasValue && modele.ProchaineEcheance.Value.IsGreaterThanOrEqualTo(brExo.Value.DtDeb, DateComparisonType.DateOnly) && modele.ProchaineEcheance.Value.IsLessThanOrEqualTo(brExo.Value.DtFin, DateComparisonType.DateOnly)
                       : true)).OrderBy(modele => modele.Code).ToList();
                }

                if (!filtre.JournalId.IsNullOrEmpty())
                {
                    var dataProviderJournal = InstanceFor<JournalDataProvider>(JournalDataProvider.Description);
                    var brJnl = dataProviderJournal.ChargerJournal(filtre.DossierId, filtre.ExerciceId, filtre.JournalId.Value);
                    br.Merge(brJnl);

                    if (br.IsSuccess && brJnl.Value != null)
                    {
                        // Matching is done on the journal code of the linked entry, not on a
                        // journal id, so the linked entry must be present on each template.
                        tri = tri.Where(modele => string.Equals(modele.EcritureLiee.JournalCode, brJnl.Value.Code)).ToList();
                    }
                }

                if (!filtre.TypesJournaux.IsNullOrEmpty())
                {
                    var brJnlTypes = new List<EcritureModeleDescription>();
                    foreach (var modele in tri)
                    {
                        var dataProviderJournal = InstanceFor<JournalDataProvider>(JournalDataProvider.Description);
                        var brTypeJnl = dataProviderJournal.ObtenirTypeJournal(modele.EcritureLiee.DossierId, filtre.ExerciceId, modele.EcritureLiee.JournalCode);
                        br.Merge(brTypeJnl);

                        // Once any journal-type lookup fails, br.IsSuccess stays false, and every
                        // later template is dropped even when its own lookup succeeds.
                        if (br.IsSuccess && filtre.TypesJournaux.Contains(brTypeJnl.Value))
                        {
                            brJnlTypes.Add(modele);
                        }
                    }

                    tri = brJnlTypes;
                }

                // Retour
                br.Value = tri.ToList();
            }
            else
            {
                br.Value = listeAFiltrer.ToList();
            }

            return br;
        }

        /// <summary>
        /// Filtrer une liste de modèle
        /// </summary>
        /// <param name="listeAFiltrer">La liste avec tous les modéles à filtrer</param>
        /// <param name="filtre">Le filtre</param>
        /// <returns>La liste filtré</returns>
        public BusinessResult<List<EcritureModeleEtalon>> FiltrerListeModeleEtalon(IEnumerable<EcritureModeleEtalon> listeAFiltrer, FiltreEcritureModele filtre)
        {
            var br = new BusinessResult<List<EcritureModeleEtalon>>();
            //Filtre
            if (filtre != null)
            {
                var dataProviderExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
                var brExo = dataProviderExercice.ChargerExercice(filtre.DossierId, filtre.ExerciceId);
                br.Merge(brExo);

                if (br.IsSuccess && brExo.Value != null)
                {
                    var resultat = FiltrerModeleAvecEcritureParDate(listeAFiltrer, brExo.Value.DtDeb, brExo.Value.DtFin);

                    if (!filtre.JournalId.IsNullOrEmpty())
                    {
                        var brModeleFiltrerJnl = FiltrerModeleParCodeJournal(filtre.DossierId, filtre.ExerciceId, filtre.JournalId.Value, resultat);
                        br.Merge(brModeleFiltrerJnl);
                        resultat = brModeleFiltrerJnl.Value;
                    }

                    if (!filtre.TypesJournaux.IsNullOrEmpty())
                    {
                        var brModeleFiltrerTypeJnl = FiltrerModeleParTypeJournal(resultat, filtre.TypesJournaux);
                        br.Merge(brModeleFiltrerTypeJnl);
                        resultat = brModeleFiltrerTypeJnl.Value;
                    }

                    // Retour
                    br.Value = resultat.ToList();
                }
                else
                {
                    // Retour
                    br.Value = listeAFiltrer.ToList();
                }
            }

            // With a null filter, Value stays null here, whereas FiltrerListeModele returns the
            // full list.
            return br;
        }

        /// <summary>
        /// retourne le modèle selon un critère de filtre fixe
        /// </summary>
        /// <param name="code"> le code du modele</param>
        /// <param name="filtre"> le critère de filtre</param>
        /// <returns> Le modèle </returns>
        public BusinessResult<EcritureModeleDescription> RechercheModeleParCode(string code, FiltreEcritureModele filtre)
        {
            var br = new BusinessResult<EcritureModeleDescription>();

            //Charge le modèle par son code
            var brModele = DonneModeleEcriParCode(filtre.DossierId, code);
            br.Merge(brModele);

            if (brModele.IsSuccess && brModele.Value != null)
            {
                var modeles = new List<EcritureModeleDescription>();
                modeles.Add(brModele.Value);

                //Vérifie s'il respecte les filtres 
                var brModeleFiltrer = FiltrerListeModele(modeles, filtre);
                br.Merge(brModeleFiltrer);

                // A template found by code but excluded by the filters becomes a warning, and
                // Value stays null. A code that matches no template returns success with no
                // warning.
                if (brModeleFiltrer.IsSuccess && brModeleFiltrer.Value != null && brModeleFiltrer.Value.Count == 1)
                {
                    br.Value = brModeleFiltrer.Value[0];
                }
                else
                {
                    br.AddWarning(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Ecritures.ModeleEcritureLookup.ModeleVide");
                }
            }

            return br;
        }

        /// <summary>
        /// retourne le modèle selon un critère de filtre fixe
        /// </summary>
        /// <param name="code"> le code du modele</param>
        /// <param name="filtre"> le critère de filtre</param>
        /// <returns> Le modèle </returns>
        public BusinessResult<EcritureModeleEtalon> RechercheModeleEtalonParCode(string code, FiltreEcritureModele filtre)
        {
            var br = new BusinessResult<EcritureModeleEtalon>();
            //Charge le modèle par son code
            var brModele = DonneModeleEcriEtalonParCode(filtre.DossierId, code);
            br.Merge(brModele);

            if (brModele.IsSuccess && brModele.Value != null)
            {
                var modeles = new List<EcritureModeleEtalon>();
                modeles.Add(brModele.Value);

                //Vérifie s'il respecte les filtres 
                var brModeleFiltrer = FiltrerListeModeleEtalon(modeles, filtre);
                br.Merge(brModeleFiltrer);

                if (brModeleFiltrer.IsSuccess && brModeleFiltrer.Value != null && brModeleFiltrer.Value.Count == 1)
                {
                    br.Value = brModeleFiltrer.Value[0];
                }
                else
                {
                    br.AddWarning(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Ecritures.ModeleEcritureLookup.ModeleVide");
                }
            }

            return br;
        }

        /// <summary>
        /// Cache of reference-linked templates keyed by template id only. domaineId and
        /// dossierEtalonId are used only on a cache miss, so the same id requested for another
        /// reference file returns the first entry cached.
        /// </summary>
        public BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescriptionEtalon(int domaineId, Guid dossierEtalonId, Guid modeleId)
        {
            var result = new BusinessResult<EcritureModeleDescription>();
            if (CacheModeleEcriLieAEtalon.ContainsByTechnicalKey(modeleId))
            {
                var res = CacheModeleEcriLieAEtalon.GetByTechnicalKey(modeleId);
                result.Value = res;
            }

            else
            {
                var brListe = ServiceProviderHelper<IModeleEcritureService>.Instance.ChargerModeleEcritureDescriptionSuivantDomaine(domaineId, dossierEtalonId, modeleId, false);
                result.Merge(brListe);
                result.Value = brListe.Value;

                if (result.IsSuccess && result.Value != null)
                {
                    // Only successful, non-null loads are cached. A failure is retried on the next
                    // call.
                    CacheModeleEcriLieAEtalon.Add(result.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Prépare l'utilisation d'un modèle d'écriture étalon.
        /// </summary>
        /// <param name="entiteEtalon">Modèle d'écriture étalon.</param>
        /// <param name="dossierId">Dossier de réception.</param>
        /// <param name="exerciceId">Exercice de réception.</param>
        /// <param name="tailleNumeroCompte">Taille du compte du dossier de réception</param>
        /// <returns>Résultat de préparation de l'utilisation du modèle d'écriture étalon.</returns>
        public BusinessResult<ResultatCreation> PreparerUtilisationModeleEtalon(EcritureModeleEtalon entiteEtalon, Guid dossierId, Guid exerciceId, Int16 tailleNumeroCompte)
        {
            var result = new BusinessResult<ResultatCreation>();

            // Stays false when the template detail cannot be loaded. In that case no preparation
            // is requested, and the result carries only the load errors.
            var erreurPreparationModele = false;

            // The template detail is read from the reference file and domain, not from the
            // receiving file. It is cached by template id via
            // ChargerModeleEcritureDescriptionEtalon.
            var detailModeleEcritureEtalon = ChargerModeleEcritureDescriptionEtalon(entiteEtalon.DomaineEtalonId, entiteEtalon.DossierEtalonId, entiteEtalon.ModeleEcritureDescEtalonId);

            result.Merge(detailModeleEcritureEtalon);

            if (result.IsSuccess && detailModeleEcritureEtalon.Value != null)
            {
                var codeCompteIntitules = new List<string>();
                var codeJournaux = new List<string>();
                var codeTVA = new List<string>();
                var codeActivite = new List<CodeActivite>();
                var codeQuantite = new List<string>();
                EcritureRules.ExtraireCodesMetiersConcepts(detailModeleEcritureEtalon.Value, out codeCompteIntitules, out codeJournaux, out codeTVA, out codeActivite, out codeQuantite);

                // The checks run in a fixed order: journals, accounts, tax codes, activities,
                // quantities. The first missing item stops all further checks, since a single gap
                // is enough to hand the whole preparation to the service.
                foreach (var journalCode in codeJournaux)
                {
                    var brExistJournal = InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(dossierId, exerciceId, journalCode);
                    result.Merge(brExistJournal);
                    // Only a null value counts as missing. A failed lookup that still returns a
                    // value does not trigger server preparation; its error is simply merged into
                    // the result.
                    if (brExistJournal.Value == null)
                    {
                        erreurPreparationModele = true;
                        break;
                    }
                }

                if (!erreurPreparationModele)
                {
                    foreach (var intituleCode in codeCompteIntitules)
                    {
                        var brExistCpt = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParNumero(dossierId, exerciceId, intituleCode);
                        result.Merge(brExistCpt);
                        if (brExistCpt.Value == null)
                        {
                            erreurPreparationModele = true;
                            break;
                        }
                    }
                }

                if (!erreurPreparationModele)
                {
                    foreach (var codeTVACourant in codeTVA)
                    {
                        var brExisteTVA = InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(dossierId, codeTVACourant);
                        result.Merge(brExisteTVA);
                        if (brExisteTVA.Value == null)
                        {
                            erreurPreparationModele = true;
                            break;
                        }
                    }
                }

                if (!erreurPreparationModele)
                {
                    foreach (var activite in codeActivite)
                    {
                        var brExisteActivite = InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerActiviteParCode(dossierId, exerciceId, activite);
                        result.Merge(brExisteActivite);

                        if (brExisteActivite.Value == null)
                        {
                            erreurPreparationModele = true;
                            break;
                        }

                    }
                }

                if (!erreurPreparationModele)
                {
                    foreach (var quantite in codeQuantite)
                    {
                        var brExisteQuantite = InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerQuantiteParCode(dossierId, exerciceId, quantite);
                        result.Merge(brExisteQuantite);

                        if (brExisteQuantite.Value == null)
                        {
                            erreurPreparationModele = true;
                            break;
                        }
                    }
                }
            }

            if (erreurPreparationModele)
            {
                // Reached only when some journal, account, tax code, activity or quantity of the
                // reference template is missing in the receiving file. The service result replaces
                // everything merged so far, so earlier lookup warnings are dropped.
                result = ServiceProviderHelper<IModeleEcritureService>.Instance.PreparerUtilisationModeleEtalon(dossierId, exerciceId, entiteEtalon, tailleNumeroCompte);
                if (result.IsSuccess && result.Value != null)
                {
                    // After the service has created the missing items, the local caches are
                    // synchronised with what it created, so later lookups in this session can find
                    // them without a reload.
                    result.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceId, result.Value));
                }
            }

            return result;
        }

        /// <summary>
        /// Filtrer les modèles par journal.
        /// </summary>
        /// <param name="listeAFiltrer">Liste a filtré.</param>
        /// <param name="listeType">Type des journaux ciblés pour le filtre</param>
        /// <returns>Liste filtré des modéles</returns>
        private BusinessResult<IEnumerable<EcritureModeleEtalon>> FiltrerModeleParTypeJournal(IEnumerable<EcritureModeleEtalon> listeAFiltrer, List<TypeJournal> listeType)
        {
            var br = new BusinessResult<IEnumerable<EcritureModeleEtalon>>();
            var brJnlTypes = new List<EcritureModeleEtalon>();

            foreach (var modele in listeAFiltrer)
            {
                // récupération du journal lié au modèle
                var brJnl = InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirJournalEtalon(modele.DossierEtalonId, modele.CodeJournalEcritureLiee);
                br.Merge(brJnl);

                // As in FiltrerListeModele, one failed journal lookup makes br unsuccessful, so
                // every later template is excluded.
                if (br.IsSuccess && brJnl.Value != null)
                {
                    // filtrer le modèle si le journal associé existe dans les types donnés à filtrer
                    if (listeType.Contains(brJnl.Value.TypeJournal))
                    {
                        brJnlTypes.Add(modele);
                    }
                }
            }

            br.Value = brJnlTypes;

            return br;
        }

        /// <summary>
        /// Filtrer les modèles par journal.
        /// </summary>
        /// <param name="dossierId"> N?du dossier</param>
        /// <param name="exerciceId"> Identifiant du dossier sur lequel appliqué les filtres</param>
        /// <param name="journalId"> Identifiant  du journal à filtrer</param>
        /// <param name="listeAFiltrer">Liste à filtrée</param>
        /// <returns>Liste filtrée des modéles</returns>
        private BusinessResult<IEnumerable<EcritureModeleEtalon>> FiltrerModeleParCodeJournal(Guid dossierId, Guid exerciceId, Guid journalId, IEnumerable<EcritureModeleEtalon> listeAFiltrer)
        {
            // Starts with the unfiltered list, so if the journal cannot be loaded, every template
            // is kept and only the error is merged.
            var br = new BusinessResult<IEnumerable<EcritureModeleEtalon>> { Value = listeAFiltrer };
            var brJnl = InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(dossierId, exerciceId, journalId);
            br.Merge(brJnl);

            if (br.IsSuccess && brJnl.Value != null)
            {
                // Deferred query: the filter runs each time the result is enumerated.
                br.Value = listeAFiltrer.Where(modele => string.Equals(modele.CodeJournalEcritureLiee, brJnl.Value.Code));
            }

            return br;
        }

        /// <summary>
        /// Filtrer les modèles par date
        /// </summary>
        /// <param name="listeAFiltrer">Liste à filtrée</param>
        /// <param name="dateDebut"> date de début </param>
        /// <param name="dateFin"> date de fin</param>
        /// <returns>Liste filtrée des modéles</returns>
        private static IEnumerable<EcritureModeleEtalon> FiltrerModeleAvecEcritureParDate(IEnumerable<EcritureModeleEtalon> listeAFiltrer, DateTime dateDebut, DateTime dateFin)
        {
            // The check inside the true branch of the ternary repeats HasValue. The date range is
            // inclusive and compared by day only, and undated templates are always kept. The
            // result is sorted by code and evaluated lazily.
            return listeAFiltrer.Where(modele => modele.DisposeEcritureLiee &&
                                  (modele.ProchaineEcheance.HasValue ?
                                     modele.ProchaineEcheance.HasValue && modele.ProchaineEcheance.Value.IsGreaterThanOrEqualTo(dateDebut, DateComparisonType.DateOnly) && modele.ProchaineEcheance.Value.IsLessThanOrEqualTo(dateFin, DateComparisonType.DateOnly)
                                     : true)).OrderBy(modele => modele.Code);
        }
        #endregion
    }
}
