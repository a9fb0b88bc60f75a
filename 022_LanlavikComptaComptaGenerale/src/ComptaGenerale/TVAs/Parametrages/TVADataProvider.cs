using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    /// <summary>
    /// Data provider pour le module des TVAs.
    /// </summary>
    public class TVADataProvider : BusinessDataProviderBase
    {
        #region TVADataProvider
        /// <summary>
        /// Constructeur du <see cref="TVADataProvider"/>.
        /// </summary>
        public TVADataProvider()
        {
        }
        #endregion

        #region Description
        /// <summary>
        /// Description de cet objet.
        /// </summary>
        private static BusinessDataProviderDescription<TVADataProvider> _description =
            new BusinessDataProviderDescription<TVADataProvider>(ObjectScope.Application);

        /// <summary>
        /// Description de cet objet.
        /// </summary>
        public static BusinessDataProviderDescription<TVADataProvider> Description
        {
            get { return _description; }
        }
        #endregion
        //*****Gestion des liste TVA*****
        #region TVADataProvider Statique
        #region Initialisation
        private static ParalleleQueryCacheDescription<Guid, TVA, TVAQueryCache> _paralleleQueryCacheDescriptionTVA;

        static TVADataProvider()
        {
            _paralleleQueryCacheDescriptionTVA = new ParalleleQueryCacheDescription<Guid, TVA, TVAQueryCache>(ObjectScope.Application, ChargerListeTVAEntrepriseParalleleQueryCache);
            _tvaEtalonParalleleFullCacheDescription = new ParalleleFullCacheDescription<Guid, TVAEtalon, Guid>(ObjectScope.Application, ChargerListeTvaEtalonParalleleFullCache);

            // Cached queries are matched on the file id and the domain, so each domain of a file
            // has its own cached entry.
            _paralleleQueryCacheDescriptionTVA.AreEqualsEvent += new QueryEqualsDelegate<TVAQueryCache>(_paralleleQueryCacheDescriptionTVA_AreEqualsEvent);
        }
        #endregion
        #region Cache des TVA entreprise

        /// <summary>
        /// Récupère le <see cref="ParalleleQueryCache{K, V, Q}"/> attaché à cet objet.
        /// </summary>
        private ParalleleQueryCache<Guid, TVA, TVAQueryCache> ParalleleQueryCacheTVA
        {
            get
            {
                return InstanceFor<ParalleleQueryCache<Guid, TVA, TVAQueryCache>>(_paralleleQueryCacheDescriptionTVA);
            }
        }

        /// <summary>
        /// Evenement pour tester l'égalité entre deux query.
        /// </summary>
        /// <param name="publicQuery"></param>
        /// <param name="cachedQuery"></param>
        /// <returns></returns>
        static bool _paralleleQueryCacheDescriptionTVA_AreEqualsEvent(TVAQueryCache publicQuery, TVAQueryCache cachedQuery)
        {
            // DossierId and DomaineId both take part in finding a cached query.
            return GuidHelper.IsEqual(publicQuery.DossierId, cachedQuery.DossierId) && publicQuery.DomaineId == cachedQuery.DomaineId;
        }

        /// <summary>
        /// Chargement de la liste des TVA entreprise.
        /// </summary>
        static BusinessResult<List<TVA>> ChargerListeTVAEntrepriseParalleleQueryCache(ParalleleCallBackEventArgs<TVAQueryCache> e)
        {
            // MàJ de la configuration courante des ServiceProvider
            Lanlavik.ServiceModel.ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            // The service-provider config is copied from the main singleton first because this
            // callback may run on a cache worker thread that has not picked it up.
            return Lanlavik.ServiceModel.ServiceProviderHelper<ITVAService>.Instance.ChargerListeTVA(e.Parameter.DomaineId, e.Parameter.DossierId);
        }

        /// <summary>
        /// Permet d'appeler la méthode ChargerListeTVAEntreprise en asynchrone.
        /// </summary>
        public void ChargerListeTVAEntrepriseAsync(Guid dossierId)
        {
            // Preloads with a null domain, which the query class documents as loading every VAT
            // code of the file.
            ParalleleQueryCacheTVA.PreloadAsync(CreeTVAQueryCache(null, dossierId));
        }

        /// <summary>
        /// Renvoie un objet <see cref="TVAQueryCache"/> initialisé avec les valeurs en paramètres.
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine des tvas.</param>
        /// <param name="dossierId">L'identifiant du dossier concerné.</param>
        /// <returns></returns>
        private static TVAQueryCache CreeTVAQueryCache(int? domaineId, Guid dossierId)
        {
            return new TVAQueryCache() { DomaineId = domaineId, DossierId = dossierId };
        }

        /// <summary>
        /// Récupère la liste des tva avec système de cache.
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        public BusinessResult<IEnumerable<TVA>> ChargerListeTva(int domaineId, Guid dossierId, Guid exerciceId)
        {
            BusinessResult<IEnumerable<TVA>> resultat = new BusinessResult<IEnumerable<TVA>>();

            TVAQueryCache query = CreeTVAQueryCache(domaineId, dossierId);
            // These two assignments repeat what CreeTVAQueryCache already set.
            query.DomaineId = domaineId;
            query.DossierId = dossierId;

            //On récupère les tvas déjà mis en cache.
            BusinessResult<IEnumerable<TVA>> resultatCache = ParalleleQueryCacheTVA.GetEntitiesByQuery(query);
            resultat.Merge(resultatCache);

            if (resultat.IsSuccess)
            {
                //on filte par rapport à l'exercice.
                resultat.Value = TVARules.FiltrerListeTva(resultatCache.Value, exerciceId);
            }
            return resultat;
        }

        public BusinessResult<List<TVA>> ChargerTVAEntreprise(int? domaineId, Guid dossierId)
        {
            BusinessResult<List<TVA>> resultat = new BusinessResult<List<TVA>>() { Value = new List<TVA>() };
            // The errors of the cache read are dropped: on failure the caller gets success with an
            // empty list, not null.
            IEnumerable<TVA> tvaCache = ParalleleQueryCacheTVA.GetEntitiesByQuery(CreeTVAQueryCache(domaineId, dossierId)).Value;
            if (tvaCache != null)
            {
                resultat.Value = tvaCache.ToList();
            }
            return resultat;
        }

        /// <summary>
        /// Charge une TVA.
        /// </summary>
        /// <param name="tvaId"></param>
        /// <returns></returns>
        public BusinessResult<TVA> ChargerTVA(Guid dossierId, Guid tvaId)
        {
            return ChargerTVA(null, dossierId, tvaId);
        }

        /// <summary>
        /// Charge une TVA.
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="tvaId"></param>
        /// <returns></returns>
        public BusinessResult<TVA> ChargerTVA(int? domaineId, Guid dossierId, Guid tvaId)
        {
            BusinessResult<TVA> resultat = new BusinessResult<TVA>();

            //On vérifie dans le cache si la tva est présente.
            BusinessResult<bool> resContainsEntity = this.ParalleleQueryCacheTVA.ContainsEntity(tvaId);
            resultat.Merge(resContainsEntity);
            // Looks up by id first, then in the file list, then asks the service directly,
            // stopping at the first step that finds the code.
            if (resultat.IsSuccess && resContainsEntity.Value)
            {
                resultat.Value = this.ParalleleQueryCacheTVA.GetEntity(tvaId).Value;
            }
            else
            {
                //Si la tva n'est pas présente dans le cache on la récupère depuis le cache des tvas entreprise.
                BusinessResult<List<TVA>> resultatCache = ChargerTVAEntreprise(domaineId, dossierId);
                resultat.Merge(resultatCache);

                if (resultat.IsSuccess && resultatCache.Value != null)
                {
                    resultat.Value = resultatCache.Value.Where(e => e.Id.Equals(tvaId)).FirstOrDefault();
                    //Si la TVA n'est pas dans la liste sur le cache.
                    if (resultat.Value == null)
                    {
                        BusinessResult<TVA> resultatSansCache = Lanlavik.ServiceModel.ServiceProviderHelper<ITVAService>.Instance.ChargerTvaParId(dossierId, tvaId);
                        resultat.Merge(resultatSansCache);
                        if (resultat.IsSuccess && resultatSansCache.Value != null)
                        {
                            resultat.Value = resultatSansCache.Value;
                            //A ce stade le cache des TVAs ne possède pas les infos sur cette TVA, on l'ajoute.
                            ParalleleQueryCacheTVA.AddEntityByQuery(CreeTVAQueryCache(domaineId, dossierId), resultat.Value);
                        }
                    }
                }
            }
            return resultat;
        }

        public BusinessResult<TVA> ChargerTVA(Guid dossierId, string codeTVA)
        {
            BusinessResult<TVA> resultat = new BusinessResult<TVA>();
            //On récupère les tva entreprise pour ce dossier et on en extrait la bonne.
            BusinessResult<IEnumerable<TVA>> resultatCache = this.ParalleleQueryCacheTVA.GetEntitiesByQuery(CreeTVAQueryCache(null, dossierId));
            resultat.Merge(resultatCache);
            if (resultat.IsSuccess && resultatCache.Value != null)
            {
                // Codes match ignoring surrounding spaces and letter case, so " tn " finds "TN".
                // Throws if codeTVA or a cached Code is null.
                resultat.Value = resultatCache.Value.FirstOrDefault(e => string.Equals(e.Code.Trim(), codeTVA.Trim(), StringComparison.OrdinalIgnoreCase));
            }
            return resultat;
        }

        /// <summary>
        /// Renvoi le taux unique de la ligne TVA renseignée à la date renseignée.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="tvaId"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public BusinessResult<decimal?> DonneTauxUniquePourCodeTVAADate(Guid dossierId, Guid tvaId, DateTime date)
        {
            BusinessResult<decimal?> resultat = new BusinessResult<decimal?>();
            BusinessResult<TVA> resultatTVA = ChargerTVA(dossierId, tvaId);

            resultat.Merge(resultatTVA);

            // A code id not found anywhere is reported as an error.
            if (resultat.IsSuccess && resultatTVA.Value == null)
            {
                resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TVAInexistant", tvaId.ToString());
            }
            if (resultat.IsSuccess)
            {
                // A fixed rate type yields its rate at the date directly; otherwise the free rate
                // of the fiscal year covering the date is used.
                resultat.Value = TypeTauxTVARules.ProposerValeurTauxTVA(resultatTVA.Value.TypeTauxTVA, date);
                if (resultat.Value == null)
                {
                    //Chargement de l'exercice via l'entité date.
                    BusinessResult<Exercice> resultatExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(new FiltreExercice() { DossierId = dossierId }, date);
                    resultat.Merge(resultatExercice);

                    // No fiscal year covers the date: the value stays null without an error.
                    if (resultat.IsSuccess && resultatExercice.Value != null)
                    {
                        resultat.Value = TypeTauxTVARules.ProposerTauxLibre(resultatTVA.Value, resultatExercice.Value.Id);
                    }
                }
            }
            return resultat;
        }

        public BusinessResult<Guid?> DonneCompteIdTvaAExercice(Guid dossierId, Guid exerciceId, Guid tvaId)
        {
            BusinessResult<Guid?> resultat = new BusinessResult<Guid?>();
            BusinessResult<TVA> resultatTVA = ChargerTVA(dossierId, tvaId);
            resultat.Merge(resultatTVA);
            if (resultat.IsSuccess && resultatTVA.Value == null)
            {
                resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TVAInexistant", tvaId.ToString());
            }
            if (resultat.IsSuccess)
            {
                // Null is returned when the code has no entry for that fiscal year.
                TVAExo tvaExo = resultatTVA.Value.ListeTvaExo.FirstOrDefault(e => GuidHelper.IsEqual(e.ExerciceId, exerciceId));
                if (tvaExo != null)
                {
                    resultat.Value = tvaExo.CompteId;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Ajoute les infos des tvas passées dans les queries des tvas.
        /// </summary>
        /// <param name="listeTva"></param>
        public void AjouterDansCache(IEnumerable<TVA> listeTva)
        {
            ParalleleQueryCacheTVA.AddEntities(listeTva);
        }

        /// <summary>
        /// Permet de nettoyer le cache.
        /// </summary>
        public void Clear()
        {
            ParalleleQueryCacheTVA.Clear();
        }
        #endregion
        #region Cache des TVA étalon

        /// <summary>
        /// Paralleles full Cache description de l'objet qui gère le cache des tvas étalon.
        /// </summary>
        private static ParalleleFullCacheDescription<Guid, TVAEtalon, Guid> _tvaEtalonParalleleFullCacheDescription;

        /// <summary>
        /// Récupère le <see cref="ParalleleFullCache{K, V, P}"/> configuré et lié à cette classe.
        /// </summary>
        private ParalleleFullCache<Guid, TVAEtalon, Guid> ParalleleFullCacheTVAEtalon
        {
            get
            {
                return InstanceFor<ParalleleFullCache<Guid, TVAEtalon, Guid>>(_tvaEtalonParalleleFullCacheDescription);
            }
        }

        /// <summary>
        /// Chargement de la liste des TVA étalon.
        /// </summary>
        static BusinessResult<List<TVAEtalon>> ChargerListeTvaEtalonParalleleFullCache(ParalleleCallBackEventArgs<Guid> e)
        {
            // MàJ de la configuration courante des ServiceProvider
            Lanlavik.ServiceModel.ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            return Lanlavik.ServiceModel.ServiceProviderHelper<ITVAService>.Instance.ChargerListeTvaEtalon(e.Parameter);
        }

        /// <summary>
        /// Permet d'appeler la méthode ChargerListeTvaEtalon en asynchrone.
        /// </summary>
        public void ChargerListeTVAEtalonAsync(Guid dossierId)
        {
            ParalleleFullCacheTVAEtalon.PreloadAsync(dossierId);
        }

        /// <summary>
        /// Récupère la liste des <see cref="TVAEtalon"/> via le cache.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        public BusinessResult<List<TVAEtalon>> ChargerListeTvaEtalon(Guid dossierId)
        {
            BusinessResult<List<TVAEtalon>> resultat = new BusinessResult<List<TVAEtalon>>();

            //On rempli le cache si celui-ci est obsolète.
            if (ParalleleFullCacheTVAEtalon.State == AsyncCacheState.InProgress)
            {
                resultat = Lanlavik.ServiceModel.ServiceProviderHelper<ITVAService>.Instance.ChargerListeTvaEtalon(dossierId);

                if (resultat.IsSuccess && resultat.Value != null)
                {
                    foreach (var tvaTmp in resultat.Value)
                    {
                        ParalleleFullCacheTVAEtalon.Add(tvaTmp);
                    }
                    ParalleleFullCacheTVAEtalon.State = AsyncCacheState.Ready;
                }
            }
            else
            {
                // When the cache is not obsolete, the list comes from it filtered by the given
                // reference file id.
                resultat.Value = ParalleleFullCacheTVAEtalon.Values(dossierId).Value.ToList();
            }
            return resultat;
        }

        public void InvaliderCacheEtalon()
        {
            ParalleleFullCacheTVAEtalon.Clear();
        }

        /// <summary>
        /// Récupère la <see cref="TVAEtalon"/> passée avec le code passé pour le dossier renseigné.
        /// </summary>
        /// <param name="dossierEtalonId"></param>
        /// <param name="codeTVA"></param>
        /// <returns></returns>
        public BusinessResult<TVAEtalon> ObtenirTVAEtalon(Guid dossierEtalonId, string codeTVA)
        {
            BusinessResult<TVAEtalon> resultat = new BusinessResult<TVAEtalon>();
            BusinessResult<List<TVAEtalon>> resultatCache = ChargerListeTvaEtalon(dossierEtalonId);
            resultat.Merge(resultatCache);

            if (resultat.IsSuccess && resultatCache.Value != null)
            {
                // Unlike the file lookup, this match is exact: case and spaces count.
                resultat.Value = resultatCache.Value.Find(x => x.Code.Equals(codeTVA));
            }
            return resultat;
        }

        /// <summary>
        /// Invalide le cache pour le dossier passé en paramètre.
        /// </summary>
        /// <param name="dossierId"></param>
        public void InvaliderCache(int? domaineId, Guid dossierId)
        {
            // Cached queries are kept per domain and cannot be listed, so the whole cache is
            // cleared, leaving no query of this file whatever its domain.
            ParalleleQueryCacheTVA.Clear();
        }

        /// <summary>
        /// Invalide tout le cache des TVA entreprise.
        /// </summary>
        public void InvaliderCache()
        {
            ParalleleQueryCacheTVA.Clear();
        }
        #endregion

        #region Charger créer TVA par code
        /// <summary>
        /// Recherche si la TVA existe déjà dans le dossier : si oui la renvoie.
        /// Sinon crée la TVA depuis la TVA étalon de même code puis la charge.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="codeTVA"></param>
        /// <param name="tailleNoCompte"></param>
        /// <returns>Retourne la TVA existantes ou crées.</returns>
        public BusinessResult<TVA> ChargerCreerTVAParCode(Guid dossierId, Guid exerciceId, string codeTVA, short tailleNoCompte)
        {
            //on regarde si la tva est déja présente dans le dossier
            BusinessResult<TVA> result = ChargerTVA(dossierId, codeTVA);
            //si pas dans le dossier
            if (result.IsSuccess && result.Value == null)
            {
                // Ajouter une nlle tva + bon compte
                BusinessResult<ResultatCreation> resultatCreationTVA;
                resultatCreationTVA = Lanlavik.ServiceModel.ServiceProviderHelper<ITVAService>.Instance.CreerTvaDepuisEtalonParCode(dossierId, exerciceId, codeTVA, null, null, tailleNoCompte);
                result.Merge(resultatCreationTVA);
                if (result.IsSuccess)
                {
                    // A successful creation without an id is treated as the code missing from the
                    // reference list.
                    if (resultatCreationTVA.Value == null || GuidHelper.IsNullOrEmpty(resultatCreationTVA.Value.IdResultat))
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TVAInexistant", codeTVA);
                        return result;
                    }

                    // Reloads by id after creation; the code is not in the file list yet, so this
                    // goes to the service and adds it to the cache.
                    result = ChargerTVA(dossierId, resultatCreationTVA.Value.IdResultat.Value);
                    if (result.IsSuccess && result.Value == null)
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TVAInexistant", codeTVA);
                    }
                }
            }
            return result;
        }

        #endregion
        #endregion
    }
}
