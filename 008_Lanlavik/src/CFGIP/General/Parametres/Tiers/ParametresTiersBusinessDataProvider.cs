/*
 * Serves reference lists about third parties from application-scoped caches, calling
 * IParametresTiersService only when a cache has to be filled. Two patterns coexist: some caches
 * are plain Cache instances that a CheckCache method or list method fills by hand and then marks
 * Loaded, while others are AsyncFullCache instances that get their content from a static loader
 * named in their description and can also be preloaded. Each cache is reached through InstanceFor
 * on a static description, so all readers of one description share its content. List methods load
 * on demand, single-item reads look up a key and add a business violation on a miss, and Invalide
 * methods clear a cache so that the next read reloads it.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Fournisseur de services métier pour la gestion des tiers
    /// </summary>
    public class ParametresTiersBusinessDataProvider : BusinessDataProviderBase
    {
        #region Declaration cache

        /// <summary>
        /// Description par défaut du fournisseur
        /// </summary>
        public static BusinessDataProviderDescription<ParametresTiersBusinessDataProvider> DefaultDescription = new BusinessDataProviderDescription<ParametresTiersBusinessDataProvider>(ObjectScope.Application);

        /// <summary>
        /// Static description only; the APE2 cache itself is obtained from it through InstanceFor,
        /// is keyed by the APE2 Id and is filled by CheckCacheAPE2.
        /// </summary>
        private static CacheDescription<string, APE2> _ape2CacheDescription = new CacheDescription<string, APE2>(ObjectScope.Application);

        /// <summary>
        /// Resolved through InstanceFor on every access instead of being held in a field, so each
        /// method works on the instance the base class ties to _ape2CacheDescription.
        /// </summary>
        private Cache<string, APE2> APE2Cache
        {
            get
            {
                return InstanceFor<Cache<string, APE2>>(_ape2CacheDescription);
            }
        }


        /// <summary>
        /// Description Cache des catégories de revenu
        /// </summary>
        private static AsyncFullCacheDescription<string, CategorieRevenu> _categorieRevenuCacheDescription =
            new AsyncFullCacheDescription<string, CategorieRevenu>(ObjectScope.Application, LireListeCategorieRevenuInternal);

        /// <summary>
        /// AsyncFullCache whose content comes from LireListeCategorieRevenuInternal, named in its
        /// description; readers go through Values and TryGetByTechnicalKey, which return
        /// BusinessResult objects, and never set State themselves.
        /// </summary>
        private AsyncFullCache<string, CategorieRevenu> CategorieRevenuCache
        {
            get
            {
                return InstanceFor<AsyncFullCache<string, CategorieRevenu>>(_categorieRevenuCacheDescription);
            }
        }

        /// <summary>
        /// Description Cache des regimes fiscaux
        /// </summary>
        private static AsyncFullCacheDescription<short, RegimeFiscal> _regimeFiscalCacheDescription =
            new AsyncFullCacheDescription<short, RegimeFiscal>(ObjectScope.Application, LireListeRegimeFiscalInternal);

        /// <summary>
        /// Same async pattern as the income categories, with a short Id as key, loaded by
        /// LireListeRegimeFiscalInternal.
        /// </summary>
        private AsyncFullCache<short, RegimeFiscal> RegimeFiscalCache
        {
            get
            {
                return InstanceFor<AsyncFullCache<short, RegimeFiscal>>(_regimeFiscalCacheDescription);
            }
        }

        /// <summary>
        /// Description Cache des CPF
        /// </summary>
        private static CacheDescription<string, CPF> cpfCacheDescription = new CacheDescription<string, CPF>(ObjectScope.Application);

        /// <summary>
        /// Keyed by the CPF Id and filled by hand in CheckCacheCPF.
        /// </summary>
        private Cache<string, CPF> CPFCache
        {
            get
            {
                return InstanceFor<Cache<string, CPF>>(cpfCacheDescription);
            }
        }

        /// <summary>
        /// Description Cache des titres
        /// </summary>
        private static AsyncFullCacheDescription<Guid, string, Titre> _titreCacheDescription =
            new AsyncFullCacheDescription<Guid, string, Titre>(ObjectScope.Application, LireListeTitresInternal);

        /// <summary>
        /// Has two keys: the Guid Id as technical key and the Code as business key; LireTitre uses
        /// both in turn.
        /// </summary>
        private AsyncFullCache<Guid, string, Titre> TitreCache
        {
            get
            {
                return InstanceFor<AsyncFullCache<Guid, string, Titre>>(_titreCacheDescription);
            }
        }

        /// <summary>
        /// Description Cache des NAFU
        /// </summary>
        private static CacheDescription<string, NAFU> nafuCacheDescription = new CacheDescription<string, NAFU>(ObjectScope.Application);

        /// <summary>
        /// Keyed by the NAFU Code, which serves as technical key; filled by LireListeNAFU.
        /// </summary>
        private Cache<string, NAFU> NAFUCache
        {
            get
            {
                return InstanceFor<Cache<string, NAFU>>(nafuCacheDescription);
            }
        }

        /// <summary>
        /// Description Cache des fonctions interlocuteur
        /// </summary>
        private static CacheDescription<Guid, FonctionInterlocuteur> _fonctionInterlocuteurCacheDescription =
            new CacheDescription<Guid, FonctionInterlocuteur>(ObjectScope.Application);

        /// <summary>
        /// Keyed by the Guid Id; filled by LireListeFonctionsInterlocuteurs and emptied by
        /// InvalideCacheFonctionInterlocuteur.
        /// </summary>
        private Cache<Guid, FonctionInterlocuteur> FonctionInterlocuteurCache
        {
            get
            {
                return InstanceFor<Cache<Guid, FonctionInterlocuteur>>(_fonctionInterlocuteurCacheDescription);
            }
        }


        /// <summary>
        /// Description Cache des categorie juridique
        /// </summary>
        private static AsyncFullCacheDescription<string, CategorieJuridique> _categorieJuridiqueCacheDescription =
            new AsyncFullCacheDescription<string, CategorieJuridique>(ObjectScope.Application, LireListeCategorieJuridiqueInternal);

        /// <summary>
        /// Loaded by LireListeCategorieJuridiqueInternal; LireCategorieJuridique looks entries up
        /// by CodeInsee.
        /// </summary>
        private AsyncFullCache<string, CategorieJuridique> CategorieJuridiqueCache
        {
            get
            {
                return InstanceFor<AsyncFullCache<string, CategorieJuridique>>(_categorieJuridiqueCacheDescription);
            }
        }

        /// <summary>
        /// Description Cache des regimes fiscaux TVA
        /// </summary>
        private static CacheDescription<string, RegimeFiscalTVA> _regimeFiscalTVACacheDescription = new CacheDescription<string, RegimeFiscalTVA>(ObjectScope.Application);

        /// <summary>
        /// Keyed by the regime Code; filled by CheckCacheRegimeFiscalTVA.
        /// </summary>
        private Cache<string, RegimeFiscalTVA> RegimeFiscalTVACache
        {
            get
            {
                return InstanceFor<Cache<string, RegimeFiscalTVA>>(_regimeFiscalTVACacheDescription);
            }
        }

        /// <summary>
        /// Description Cache des activites
        /// </summary>
        private static CacheDescription<Guid, Activite> _activiteCacheDescription = new CacheDescription<Guid, Activite>(ObjectScope.Application);

        /// <summary>
        /// Keyed by the activity Id; filled by CheckCacheActivite.
        /// </summary>
        private Cache<Guid, Activite> ActiviteCache
        {
            get
            {
                return InstanceFor<Cache<Guid, Activite>>(_activiteCacheDescription);
            }
        }

        /// <summary>
        /// Description Cache des categories de service
        /// </summary>
        private static CacheDescription<Guid, CategorieService> _categorieServiceCacheDescription = new CacheDescription<Guid, CategorieService>(ObjectScope.Application);

        /// <summary>
        /// Keyed by Id; filled by CheckCacheCategorieService and the only cache whose invalidation
        /// also resets State explicitly.
        /// </summary>
        private Cache<Guid, CategorieService> CategorieServiceCache
        {
            get
            {
                return InstanceFor<Cache<Guid, CategorieService>>(_categorieServiceCacheDescription);
            }
        }

        /// <summary>
        /// Description Cache des types de convention
        /// </summary>
        private static CacheDescription<Guid, string, TypeConvention> _typeConventionCacheDescription = new CacheDescription<Guid, string, TypeConvention>(ObjectScope.Application);

        /// <summary>
        /// Has two keys, Id as technical key and Code as business key, so LireTypeConvention can be
        /// called with either one.
        /// </summary>
        private Cache<Guid, string, TypeConvention> TypeConventionCache
        {
            get
            {
                return InstanceFor<Cache<Guid, string, TypeConvention>>(_typeConventionCacheDescription);
            }
        }

        #endregion

        #region APE2

        /// <summary>
        /// Loads all APE2 entries whenever State is anything but Loaded. For example, on the first
        /// call the service returns three entries, three Adds run and State becomes Loaded; a
        /// second call skips the service. If the service fails, nothing is added and State stays
        /// unchanged, so the next call tries again.
        /// </summary>
        private void CheckCacheAPE2(BusinessResult businessResult)
        {
            if (APE2Cache.State != CacheState.Loaded)
            {
                BusinessResult br;
                // The service reports success or errors through the out parameter instead of
                // returning a BusinessResult<T>.
                List<APE2> liste = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeAPE2(out br);
                if (br.IsSuccess)
                {
                    foreach (APE2 ape2 in liste)
                    {
                        // The Id used as key here is the one LireAPE2 looks up.
                        APE2Cache.Add(ape2.Id, ape2);
                    }
                    // State is set only after every entry is added and only on success, so an
                    // unloaded cache is never marked Loaded.
                    APE2Cache.State = CacheState.Loaded;
                }
                // Merged on both paths, so the caller's result carries the service's errors or
                // warnings whether loading worked or not.
                businessResult.Merge(br);
            }
        }

        /// <summary>
        /// Lire la liste des APE2
        /// </summary>
        public IEnumerable<APE2> LireListeAPE2(out BusinessResult businessResult)
        {
            // businessResult holds only errors from loading the cache; on failure the method
            // returns null instead of a sequence.
            businessResult = new BusinessResult();
            CheckCacheAPE2(businessResult);
            if (businessResult.IsSuccess)
            {
                // The cache's Values are returned as they come, without the new List wrapper that
                // the NAFU and activity list methods use.
                return APE2Cache.Values;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lire l'APE2
        /// </summary>
        public APE2 LireAPE2(APE2 ape2, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // A null argument or an empty Id throws instead of adding a violation, because the Id
            // is the lookup key.
            if (ape2 == null || string.IsNullOrEmpty(ape2.Id))
            {
                throw new ApplicationException("ParametresTiersBusinessDataProvider.LireAPE2 : Paramètre incorrect");
            }
            // The lookup below still runs when loading reported an error; a miss then adds
            // APE2Inexistant alongside the load errors.
            CheckCacheAPE2(businessResult);
            APE2 res;
            if (!APE2Cache.TryGetByTechnicalKey(ape2.Id, out res))
            {
                // The message is read from application resources, and the Id that was not found is
                // passed as its argument.
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.APE2Inexistant, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.Common.Parametres.Msg.APE2Inexistant"), ape2.Id);
                return null;
            }
            return res;
        }

        #endregion APE2

        #region Categories de revenu

        /// <summary>
        /// Lire la liste des cateogories de revenu auprès du serveur métier.
        /// </summary>
        /// <param name="e"></param>
        /// <returns>Le résultat métier contenant la liste des catégories de revenu</returns>
        private static BusinessResult<List<CategorieRevenu>> LireListeCategorieRevenuInternal(AsyncFullCacheCallBackEventArgs e)
        {
            // Static callback run by the async cache rather than by a provider instance. It first
            // aligns ServiceProvider's configuration with that of the main singleton, and only
            // then calls the service.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            BusinessResult<List<CategorieRevenu>> resultat = new BusinessResult<List<CategorieRevenu>>();
            BusinessResult br;
            List<CategorieRevenu> liste = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeCategoriesRevenu(out br);
            resultat.Merge(br);
            // Value is set only when the call succeeded and returned a list; otherwise Value keeps
            // its default and the errors travel in resultat.
            if (resultat.IsSuccess && liste != null)
            {
                resultat.Value = liste;
            }
            return resultat;
        }

        /// <summary>
        /// Lire la liste des categories de revenu
        /// </summary>
        public IEnumerable<CategorieRevenu> LireListeCategoriesRevenu(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // Values is itself a BusinessResult, so load errors raised by the cache end up in
            // businessResult, and br.Value is returned whatever its success state.
            BusinessResult<IEnumerable<CategorieRevenu>> br = CategorieRevenuCache.Values;
            businessResult.Merge(br);
            return br.Value;
        }

        /// <summary>
        /// Lire une categorie de revenu
        /// </summary>
        public CategorieRevenu LireCaterogieRevenu(CategorieRevenu categorieRevenu, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // Delegates to the private overload and turns its BusinessResult<T> into the out
            // result plus a plain return value.
            BusinessResult<CategorieRevenu> br = LireCaterogieRevenu(categorieRevenu);
            businessResult.Merge(br);
            return br.Value;
        }

        /// <summary>
        /// Lire une categorie de revenu
        /// </summary>
        private BusinessResult<CategorieRevenu> LireCaterogieRevenu(CategorieRevenu categorieRevenu)
        {
            if (categorieRevenu == null)
            {
                // A null argument throws; an Id that is not in the cache produces a violation
                // further down instead.
                throw new ApplicationException("ParametresTiersBusinessDataProvider.LireCaterogieRevenu : Paramètre incorrect");
            }
            BusinessResult<CategorieRevenu> br = CategorieRevenuCache.TryGetByTechnicalKey(categorieRevenu.Id);
            // Equivalent to !br.IsSuccess || br.Value == null, so either a failed lookup or a
            // successful lookup that found nothing gets the CategorieRevenuInexistante violation.
            if (!br.IsSuccess || (br.IsSuccess && br.Value == null))
            {
                br.Violations.Add(BusinessErrorKindsCFGIP.CategorieRevenuInexistante, BusinessViolationLevel.Error, "CFGIP.Common.Parametres.Msg.CategorieRevenuInexistante", categorieRevenu.Id);
            }
            return br;
        }

        /// <summary>
        /// Chargement du cache des catégories de revenu
        /// </summary>
        public void DemarrerPrechargementCategorieRevenu()
        {
            // Starts loading ahead of the first read; nothing here waits for the load or inspects
            // its result.
            CategorieRevenuCache.PreloadAsync();
        }

        #endregion Categories de revenu

        #region Regimes fiscaux

        /// <summary>
        /// Charger liste régimes fiscaux auprès du serveur métier
        /// </summary>
        private static BusinessResult<List<RegimeFiscal>> LireListeRegimeFiscalInternal(AsyncFullCacheCallBackEventArgs e)
        {
            // Same loader pattern as LireListeCategorieRevenuInternal: configuration alignment
            // first, then the service call, with Value filled only on success with a non-null
            // list.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            BusinessResult<List<RegimeFiscal>> resultat = new BusinessResult<List<RegimeFiscal>>();
            BusinessResult br;
            List<RegimeFiscal> liste = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeRegimeFiscal(out br);
            resultat.Merge(br);
            if (resultat.IsSuccess && (liste != null))
            {
                resultat.Value = liste;
            }
            return resultat;
        }

        /// <summary>
        /// Lire la liste des régimes fiscaux
        /// </summary>
        public IEnumerable<RegimeFiscal> LireListeRegimeFiscal(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // Load errors raised by the cache reach the caller through businessResult; the
            // sequence is returned as given.
            BusinessResult<IEnumerable<RegimeFiscal>> br = RegimeFiscalCache.Values;
            businessResult.Merge(br);
            return br.Value;
        }

        /// <summary>
        /// Lire le régime fiscal
        /// </summary>
        public RegimeFiscal LireRegimeFiscal(RegimeFiscal regimeFiscal, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // Wrapper that turns the BusinessResult<RegimeFiscal> overload into an out result.
            BusinessResult<RegimeFiscal> br = LireRegimeFiscal(regimeFiscal);
            businessResult.Merge(br);
            return br.Value;
        }

        /// <summary>
        /// Lire le régime fiscal
        /// </summary>
        public BusinessResult<RegimeFiscal> LireRegimeFiscal(RegimeFiscal regimeFiscal)
        {
            if (regimeFiscal == null)
            {
                // Only a null argument throws; since the key is a short, every Id value can be
                // looked up.
                throw new ApplicationException("ParametresTiersBusinessDataProvider.LireRegimeFiscal : Paramètre incorrect");
            }
            // For example, Id 3 with no matching entry gives a successful result with a null
            // Value, which the next test turns into a RegimeFiscalInexistant violation.
            BusinessResult<RegimeFiscal> br = RegimeFiscalCache.TryGetByTechnicalKey(regimeFiscal.Id);
            if (!br.IsSuccess || (br.IsSuccess && br.Value == null))
            {
                br.Violations.Add(BusinessErrorKindsCFGIP.RegimeFiscalInexistant, BusinessViolationLevel.Error, "CFGIP.Common.Parametres.Msg.RegimeFiscalInexistant", regimeFiscal.Id);
            }
            return br;
        }

        /// <summary>
        /// Chargement du cache des Régimes fiscaux
        /// </summary>
        public void DemarrerPrechargementRegimeFiscal()
        {
            // Starts loading the tax regimes in the background; the return value of PreloadAsync
            // is not used.
            RegimeFiscalCache.PreloadAsync();
        }

        #endregion Regimes fiscaux

        #region Regimes fiscaux TVA

        /// <summary>
        /// Charger liste régimes fiscaux TVA réglementaire auprès du serveur métier
        /// </summary>
        /// <param name="businessResult"></param>
        private void CheckCacheRegimeFiscalTVA(BusinessResult businessResult)
        {
            // Unlike CheckCacheAPE2, this loads only when State is Empty, not whenever State
            // differs from Loaded.
            if (RegimeFiscalTVACache.State == CacheState.Empty)
            {
                BusinessResult<List<RegimeFiscalTVA>> br = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeRegimeFiscalTVA();
                businessResult.Merge(br);
                // Success is judged on the caller's businessResult after the merge, so an error it
                // already held prevents the cache from being filled even if this call worked.
                if (businessResult.IsSuccess)
                {
                    // State becomes Loaded before the entries are added, and the entries are keyed
                    // by their Code.
                    RegimeFiscalTVACache.State = CacheState.Loaded;
                    foreach (RegimeFiscalTVA regimeFiscalTVA in br.Value)
                    {
                        RegimeFiscalTVACache.Add(regimeFiscalTVA.Code, regimeFiscalTVA);
                    }
                }
            }
        }

        /// <summary>
        /// Lire la liste des régimes fiscaux TVA réglementaire
        /// </summary>
        public BusinessResult<List<RegimeFiscalTVA>> LireListeRegimeFiscalTVA()
        {
            // The result starts empty, so only errors from loading the cache can make it fail
            // here.
            BusinessResult<List<RegimeFiscalTVA>> br = new BusinessResult<List<RegimeFiscalTVA>>();
            CheckCacheRegimeFiscalTVA(br);
            if (br.IsSuccess)
            {
                // new List copies the cache's values, so callers can change the returned list
                // without touching the cache.
                br.Value = new List<RegimeFiscalTVA>(RegimeFiscalTVACache.Values);
            }
            return br;
        }

        /// <summary>
        /// Lire le régime fiscal TVA réglementaire
        /// </summary>
        public BusinessResult<RegimeFiscalTVA> LireRegimeFiscalTVA(RegimeFiscalTVA regimeFiscalTVA)
        {
            // There is no null check on the argument; its Code is read directly for the lookup.
            BusinessResult<RegimeFiscalTVA> br = new BusinessResult<RegimeFiscalTVA>();
            CheckCacheRegimeFiscalTVA(br);
            if (br.IsSuccess)
            {
                RegimeFiscalTVA regimeTVA = new RegimeFiscalTVA();
                // The new RegimeFiscalTVA assigned just above is replaced by the out value of
                // TryGetByTechnicalKey.
                if (!RegimeFiscalTVACache.TryGetByTechnicalKey(regimeFiscalTVA.Code, out regimeTVA))
                {
                    // This violation uses the generic ErreurValidation kind and an inline message
                    // with the Code, not a resource string.
                    br.Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, string.Format(CultureInfo.CurrentCulture, "Regime fiscal inexistant : {0}", regimeFiscalTVA.Code));
                }
                else
                {
                    br.Value = regimeTVA;
                }
            }
            return br;
        }

        #endregion Regimes fiscaux TVA

        #region CPF

        /// <summary>
        /// Vérifier le Cache des CPF
        /// </summary>
        private void CheckCacheCPF(BusinessResult businessResult)
        {
            // Same logic as CheckCacheAPE2: the service is called whenever State is not Loaded,
            // State is set only after a successful fill, and the result is merged on both paths.
            if (CPFCache.State != CacheState.Loaded)
            {
                BusinessResult br;
                List<CPF> liste = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeCPF(out br);
                if (br.IsSuccess)
                {
                    foreach (CPF cpf in liste)
                    {
                        CPFCache.Add(cpf.Id, cpf);
                    }
                    CPFCache.State = CacheState.Loaded;
                }
                businessResult.Merge(br);
            }
        }

        /// <summary>
        /// Lire la liste des cpf
        /// </summary>
        public IEnumerable<CPF> LireListeCPF(out BusinessResult businessResult)
        {
            // businessResult holds only load errors; the method returns null on failure and the
            // cache's Values on success.
            businessResult = new BusinessResult();
            CheckCacheCPF(businessResult);
            if (businessResult.IsSuccess)
            {
                return CPFCache.Values;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lire le cpf
        /// </summary>
        public CPF LireCPF(CPF cpf, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // Only null is rejected here, unlike LireAPE2, which also rejects an empty Id.
            if (cpf == null)
            {
                throw new ApplicationException("ParametresTiersBusinessDataProvider.LireCPF : Paramètre incorrect");
            }
            CheckCacheCPF(businessResult);
            CPF res;
            // The lookup runs even if loading failed; a miss adds CPFInexistant with the requested
            // Id as message argument.
            if (!CPFCache.TryGetByTechnicalKey(cpf.Id, out res))
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.CPFInexistant, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.Common.Parametres.Msg.CPFInexistant"), cpf.Id);
                return null;
            }
            return res;
        }

        #endregion

        #region Titre

        /// <summary>
        /// Lire la liste des titres auprès du serveur métier.
        /// </summary>
        /// <param name="e"></param>
        /// <returns>Le résultat métier contenant la liste des titres</returns>
        private static BusinessResult<List<Titre>> LireListeTitresInternal(AsyncFullCacheCallBackEventArgs e)
        {
            // Loader for the title cache: configuration alignment first, then Value set only when
            // the service succeeded and returned a list.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            BusinessResult<List<Titre>> resultat = new BusinessResult<List<Titre>>();
            BusinessResult br;
            List<Titre> liste = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeTitres(out br);
            resultat.Merge(br);
            if (resultat.IsSuccess && (liste != null))
            {
                resultat.Value = liste;
            }
            return resultat;
        }

        /// <summary>
        /// Lire la liste des titres
        /// </summary>
        public IEnumerable<Titre> LireListeTitres(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // Load errors raised by the title cache are merged into businessResult, and br.Value
            // is returned as given.
            BusinessResult<IEnumerable<Titre>> br = TitreCache.Values;
            businessResult.Merge(br);
            return br.Value;
        }

        /// <summary>
        /// Lire titre
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Titre LireTitre(Titre titre, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // Hidden from editor completion by EditorBrowsable; it only converts the
            // BusinessResult<Titre> overload into an out result.
            BusinessResult<Titre> br = LireTitre(titre);
            businessResult.Merge(br);
            return br.Value;
        }

        /// <summary>
        /// Lire le titre
        /// </summary>
        public BusinessResult<Titre> LireTitre(Titre titre)
        {
            if (titre == null)
            {
                // Only a null argument throws; a missing title yields a null Value, not an
                // exception.
                throw new ApplicationException("ParametresTiersBusinessDataProvider.LireTitre : Paramètre incorrect");
            }
            BusinessResult<Titre> br;
            // The Guid Id is tried first. For example, a title with an Id that is not cached and
            // Code "X" gives a successful null result here, so the lookup by business key "X"
            // follows.
            br = TitreCache.TryGetByTechnicalKey(titre.Id);
            // The fallback runs only after a successful lookup that found nothing and only when a
            // Code is present; a failed first lookup is returned as it is.
            if (br.IsSuccess && br.Value == null && !string.IsNullOrEmpty(titre.Code))
            {
                br = TitreCache.TryGetByBusinessKey(titre.Code);
            }
            // No violation is added when both lookups miss; callers must check Value for null.
            return br;
        }

        /// <summary>
        /// Invalider le cache des Titres
        /// </summary>
        public void InvalideCacheTitre()
        {
            // Clears the title cache and then notifies UI listeners through the invalidation
            // notifier, in that order, so that listeners that reload see an empty cache.
            TitreCache.Clear();
            //Envoi le message d'invalidation du cache
            InstanceFor<UINotifier<CFGIPTiersNotifierDescriptions.InvalidationCacheTitreNotifierEventArgs>>(CFGIPTiersNotifierDescriptions.InvalidationCacheTitreNotifierDescription).Notify(new CFGIPTiersNotifierDescriptions.InvalidationCacheTitreNotifierEventArgs());
        }

        /// <summary>
        /// Chargement du cache des titres
        /// </summary>
        public void DemarrerPrechargementTitres()
        {
            // Starts loading the titles ahead of the first read; the return value is not used.
            TitreCache.PreloadAsync();
        }

        #endregion Titre

        #region NAFU

        /// <summary>
        /// Lire la liste des NAFU
        /// </summary>
        public BusinessResult<List<NAFU>> LireListeNAFU()
        {
            // br starts empty and gets errors only from the service call below, so a cache that is
            // already loaded always produces a successful result.
            BusinessResult<List<NAFU>> br = new BusinessResult<List<NAFU>>();
            // The service is called only when State is Empty. For example, on the first call with
            // two NAFU returned, two Adds keyed by Code run and State becomes Loaded.
            if (NAFUCache.State == CacheState.Empty)
            {
                BusinessResult<List<NAFU>> listBusResult = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeNAFU();
                br.Merge(listBusResult);
                if (br.IsSuccess)
                {
                    foreach (NAFU nafu in listBusResult.Value)
                    {
                        NAFUCache.Add(nafu.Code, nafu);
                    }
                    // State is set after the loop, so it becomes Loaded only once every entry has
                    // been added.
                    NAFUCache.State = CacheState.Loaded;
                }
            }
            if (br.IsSuccess)
            {
                // The returned list is a new List built from the cache values, not the cache's own
                // collection.
                br.Value = new List<NAFU>(NAFUCache.Values);
            }
            return br;
        }

        /// <summary>
        /// Lire une NAFU
        /// </summary>
        public BusinessResult<NAFU> LireNAFU(NAFU nafu)
        {
            // The Code is the cache key, so a null argument or an empty Code throws.
            if (nafu == null || string.IsNullOrEmpty(nafu.Code))
            {
                throw new ApplicationException("ParametresTiersBusinessDataProvider.LireNAFU : Paramètre incorrect");
            }
            BusinessResult<NAFU> br = new BusinessResult<NAFU>();
            // When the cache is empty, LireListeNAFU fills it; only its errors are kept, and the
            // list it builds is discarded.
            if (NAFUCache.State == CacheState.Empty)
            {
                // Renseigner le cache des NAFU
                BusinessResult<List<NAFU>> listBusResult = LireListeNAFU();
                br.Merge(listBusResult);
            }
            if (br.IsSuccess)
            {
                NAFU nafuTmp;
                // The lookup is skipped when filling failed, so a load error is not joined by a
                // NAFUInexistant violation.
                if (NAFUCache.TryGetByTechnicalKey(nafu.Code, out nafuTmp))
                {
                    br.Value = nafuTmp;
                }
                else
                {
                    // The message comes from resources and takes the requested Code as its
                    // argument.
                    br.Violations.Add(BusinessErrorKindsCFGIP.NAFUInexistant, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.Common.Parametres.Msg.NAFUInexistant"), nafu.Code);
                }
            }
            return br;
        }

        #endregion NAFU

        #region Fonction Interlocuteur

        /// <summary>
        /// Lire la liste des fonctions interlocuteurs
        /// </summary>
        public BusinessResult<List<FonctionInterlocuteur>> LireListeFonctionsInterlocuteurs()
        {
            BusinessResult<List<FonctionInterlocuteur>> br = new BusinessResult<List<FonctionInterlocuteur>>();
            // Loads only when State is Empty, with the same success rule as LireListeNAFU: br
            // holds only the service result's errors.
            if (FonctionInterlocuteurCache.State == CacheState.Empty)
            {
                BusinessResult<List<FonctionInterlocuteur>> listBusResult = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeFonctionsInterlocuteurs();
                br.Merge(listBusResult);
                if (br.IsSuccess)
                {
                    foreach (FonctionInterlocuteur fonction in listBusResult.Value)
                    {
                        FonctionInterlocuteurCache.Add(fonction.Id, fonction);
                    }
                    FonctionInterlocuteurCache.State = CacheState.Loaded;
                }
            }
            if (br.IsSuccess)
            {
                // A new List copied from the cache values is returned, so callers cannot change
                // the cache through it.
                br.Value = new List<FonctionInterlocuteur>(FonctionInterlocuteurCache.Values);
            }
            return br;
        }

        /// <summary>
        /// Lire fonction d'un interlocuteur
        /// </summary>
        public BusinessResult<FonctionInterlocuteur> LireFonctionInterlocuteur(FonctionInterlocuteur fonction)
        {
            if (fonction == null)
            {
                // Only a null argument throws; the Id is not checked for emptiness.
                throw new ApplicationException("ParametresTiersBusinessDataProvider.LireFonctionInterlocuteur : Paramètre incorrect");
            }
            BusinessResult<FonctionInterlocuteur> br = new BusinessResult<FonctionInterlocuteur>();
            // Fills the cache through LireListeFonctionsInterlocuteurs when it is empty and keeps
            // only that call's errors.
            if (FonctionInterlocuteurCache.State == CacheState.Empty)
            {
                // Renseigner le cache des fonctions interlocuteur
                BusinessResult<List<FonctionInterlocuteur>> listBusResult = LireListeFonctionsInterlocuteurs();
                br.Merge(listBusResult);
            }
            if (br.IsSuccess)
            {
                FonctionInterlocuteur fonctionTmp;
                // The lookup uses the Id, while the violation below passes the Code as its message
                // argument.
                if (FonctionInterlocuteurCache.TryGetByTechnicalKey(fonction.Id, out fonctionTmp))
                {
                    br.Value = fonctionTmp;
                }
                else
                {
                    br.Violations.Add(BusinessErrorKindsCFGIP.FonctionInterlocuteurInexistante, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.tiers.ParametresTiers.FonctionInterlocuteurInexistante"), fonction.Code);
                }
            }
            return br;
        }

        /// <summary>
        /// Invalider le cache des FonctionsInterlocuteurs
        /// </summary>
        public void InvalideCacheFonctionInterlocuteur()
        {
            // Only Clear is called here, whereas InvalideCacheCategorieService also sets State
            // back to Empty; the next read reloads only if the cache reports Empty after Clear.
            FonctionInterlocuteurCache.Clear();
        }

        #endregion

        #region Catégorie juridique

        /// <summary>
        /// Lire la liste des catégories juridiques
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static BusinessResult<List<CategorieJuridique>> LireListeCategorieJuridiqueInternal(AsyncFullCacheCallBackEventArgs e)
        {
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            // The service's BusinessResult is returned unchanged, with no null test on the list,
            // unlike the other loaders.
            return ServiceProviderHelper<IParametresTiersService>.Instance.LireListeCategorieJuridique();
        }

        /// <summary>
        /// Lire la liste des catégories juridiques
        /// </summary>
        /// <returns>Le résultat métier contenant la liste des catégories juridiques</returns>
        public BusinessResult<List<CategorieJuridique>> LireListeCategorieJuridique()
        {
            BusinessResult<List<CategorieJuridique>> resultat = new BusinessResult<List<CategorieJuridique>>();
            BusinessResult<IEnumerable<CategorieJuridique>> br = CategorieJuridiqueCache.Values;
            resultat.Merge(br);
            // A copy is made whenever a list was loaded. If br.Value is null, Value stays at its
            // default and the errors are carried in the result.
            if (br.Value != null)
            {
                resultat.Value = new List<CategorieJuridique>(br.Value);
            }
            return resultat;
        }

        /// <summary>
        /// Lire la catégorie juridique correspondante au code insee
        /// </summary>
        /// <param name="categorieJuridique"></param>
        /// <returns></returns>
        public BusinessResult<CategorieJuridique> LireCategorieJuridique(CategorieJuridique categorieJuridique)
        {
            if (categorieJuridique == null || string.IsNullOrEmpty(categorieJuridique.CodeInsee))
            {
                // CodeInsee is the lookup key, so a null argument or an empty CodeInsee throws.
                throw new ApplicationException("ParametresTiersBusinessDataProvider.LireCategorieJuridique : Paramètre incorrect");
            }
            // A successful lookup with a null Value is treated as a miss by the test below, just
            // like a failed lookup.
            BusinessResult<CategorieJuridique> br = CategorieJuridiqueCache.TryGetByTechnicalKey(categorieJuridique.CodeInsee);
            if (!br.IsSuccess || (br.IsSuccess && br.Value == null))
            {
                // The CategorieJuridiqueInexistante message comes from resources, with the
                // CodeInsee as its argument.
                br.Violations.Add(BusinessErrorKindsCFGIP.CategorieJuridiqueInexistante, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.Common.Parametres.Msg.CategorieJuridiqueInexistante"), categorieJuridique.CodeInsee);
            }
            return br;
        }

        /// <summary>
        /// Invalider le cache des catégories juridiques
        /// </summary>
        public void InvalideCacheCategorieJuridique()
        {
            // Clears the legal categories so that they are loaded again through the async loader.
            CategorieJuridiqueCache.Clear();
        }

        /// <summary>
        /// Chargement du cache des catégories juridiques
        /// </summary>
        public void DemarrerPrechargementCategorieJuridique()
        {
            // Starts loading the legal categories in the background; the return value is not used.
            CategorieJuridiqueCache.PreloadAsync();
        }

        #endregion Catégorie juridique

        #region Activite

        /// <summary>
        /// Vider le cache des activités
        /// </summary>
        public void InvalideCacheActivite()
        {
            // Only Clear is called; State is not reset explicitly here.
            ActiviteCache.Clear();
        }

        /// <summary>
        /// Charger liste des activites auprès du serveur métier
        /// </summary>
        private void CheckCacheActivite(BusinessResult businessResult)
        {
            // Loads only when State is Empty. As in the TVA variant, success is judged on the
            // caller's businessResult and State is set to Loaded before the entries are added.
            if (ActiviteCache.State == CacheState.Empty)
            {
                BusinessResult<List<Activite>> br = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeActivite();
                businessResult.Merge(br);
                if (businessResult.IsSuccess)
                {
                    ActiviteCache.State = CacheState.Loaded;
                    foreach (Activite activite in br.Value)
                    {
                        ActiviteCache.Add(activite.Id, activite);
                    }
                }
            }
        }

        /// <summary>
        /// Lire la liste des activites
        /// </summary>
        public BusinessResult<List<Activite>> LireListeActivite()
        {
            // br is empty before the check, so it fails only if loading fails.
            BusinessResult<List<Activite>> br = new BusinessResult<List<Activite>>();
            CheckCacheActivite(br);
            if (br.IsSuccess)
            {
                // Copied into a new List, so callers' edits do not reach the cache.
                br.Value = new List<Activite>(ActiviteCache.Values);
            }
            return br;
        }

        /// <summary>
        /// Lire une activité
        /// </summary>
        public BusinessResult<Activite> LireActivite(Activite activite)
        {
            // There is no null check on activite; its Id is read directly for the lookup.
            BusinessResult<Activite> br = new BusinessResult<Activite>();
            CheckCacheActivite(br);
            if (br.IsSuccess)
            {
                Activite result = new Activite();
                if (!ActiviteCache.TryGetByTechnicalKey(activite.Id, out result))
                {
                    // Uses ErreurValidation with an inline message that contains the Id as text.
                    br.Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, string.Format(CultureInfo.CurrentCulture, "Activité inexistante : {0}", activite.Id.ToString()));
                }
                else
                {
                    br.Value = result;
                }
            }
            return br;
        }

        #endregion Activite

        #region Categorie de service

        /// <summary>
        /// Vérifier le cache des catégories de service
        /// </summary>
        /// <param name="businessResult"></param>
        private void CheckCacheCategorieService(BusinessResult businessResult)
        {
            // Reloads whenever State is not Loaded, and merges the result after the fill on both
            // paths, as CheckCacheAPE2 does.
            if (CategorieServiceCache.State != CacheState.Loaded)
            {
                BusinessResult<List<CategorieService>> br = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeCategorieService();
                if (br.IsSuccess)
                {
                    foreach (CategorieService categorieService in br.Value)
                    {
                        CategorieServiceCache.Add(categorieService.Id, categorieService);
                    }
                    CategorieServiceCache.State = CacheState.Loaded;
                }
                businessResult.Merge(br);
            }
        }

        /// <summary>
        /// Vider le cache des catégories de service
        /// </summary>
        public void InvalideCacheCategorieService()
        {
            CategorieServiceCache.Clear();
            // State is set back to Empty explicitly after Clear, so the next
            // CheckCacheCategorieService call goes back to the service.
            CategorieServiceCache.State = CacheState.Empty;
        }

        /// <summary>
        /// Lire la liste des catégories de service
        /// </summary>
        public BusinessResult<IEnumerable<CategorieService>> LireListeCategorieService()
        {
            BusinessResult<IEnumerable<CategorieService>> bs = new BusinessResult<IEnumerable<CategorieService>>();
            CheckCacheCategorieService(bs);
            if (bs.IsSuccess)
            {
                // The cache's Values are handed out directly, without a copy into a new List.
                bs.Value = CategorieServiceCache.Values;
            }
            return bs;
        }

        /// <summary>
        /// Lire la catégorie de service
        /// </summary>
        public BusinessResult<CategorieService> LireCategorieService(CategorieService categorieService)
        {
            BusinessResult bs = new BusinessResult();
            // A null argument or an empty Guid, as judged by GuidHelper, throws.
            if (categorieService == null || GuidHelper.IsNullOrEmpty(categorieService.Id))
            {
                throw new ApplicationException("ParametresTiersBusinessDataProvider.LireCategorieService : Paramètre incorrect");
            }

            //Appeler CheckCache...
            CheckCacheCategorieService(bs);

            // The lookup runs even when loading reported an error.
            CategorieService selectedCategorieService;
            if (!CategorieServiceCache.TryGetByTechnicalKey(categorieService.Id, out selectedCategorieService))
            {
                // A miss adds CategorieServiceInexistante with a resource message, and the
                // requested Id is passed as its argument.
                bs.Violations.Add(BusinessErrorKindsCFGIP.CategorieServiceInexistante, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.Common.Parametres.Msg.TypeComptaClientInexistant"), categorieService.Id);
            }
            // On a miss, selectedCategorieService is null, so Value is null, and merging bs
            // carries both any load errors and the violation.
            BusinessResult<CategorieService> resultat = new BusinessResult<CategorieService>() { Value = selectedCategorieService };
            resultat.Merge(bs);
            return resultat;
        }

        #endregion Categorie de service

        #region Type Convention

        /// <summary>
        /// Vérifier le cache des types de convention
        /// </summary>
        /// <param name="businessResult"></param>
        private void CheckCacheTypeConvention(BusinessResult businessResult)
        {
            if (TypeConventionCache.State != CacheState.Loaded)
            {
                // A default-constructed filter is used for loading, so the cache holds whatever
                // the service returns for it.
                FiltreTypeConvention filtre = new FiltreTypeConvention();
                BusinessResult<List<TypeConvention>> br = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeTypeConvention(filtre);
                if (br.IsSuccess)
                {
                    foreach (TypeConvention convention in br.Value)
                    {
                        // Each convention is stored under both its Id and its Code, so both
                        // LireTypeConvention overloads find it.
                        TypeConventionCache.Add(convention.Id, convention.Code, convention);
                    }
                    // State is set only after a successful fill, so a failed call leaves the cache
                    // to be reloaded next time.
                    TypeConventionCache.State = CacheState.Loaded;
                }
                businessResult.Merge(br);
            }
        }

        /// <summary>
        /// Lire la liste des types de convention
        /// </summary>
        public BusinessResult<IEnumerable<TypeConvention>> LireListeTypeConvention()
        {
            BusinessResult<IEnumerable<TypeConvention>> bs = new BusinessResult<IEnumerable<TypeConvention>>();
            CheckCacheTypeConvention(bs);
            if (bs.IsSuccess)
            {
                // The cache's Values are returned directly, only when loading succeeded.
                bs.Value = TypeConventionCache.Values;
            }
            return bs;
        }

        /// <summary>
        /// Lire un type de convention par code métier
        /// </summary>
        public BusinessResult<TypeConvention> LireTypeConvention(string codeConvention)
        {
            BusinessResult<TypeConvention> bs = new BusinessResult<TypeConvention>();
            CheckCacheTypeConvention(bs);
            TypeConvention selectedTypeConvention;
            // Looks up by business key Code; the lookup runs even when loading failed, in which
            // case a miss adds its violation to the load errors.
            if (TypeConventionCache.TryGetByBusinessKey(codeConvention, out selectedTypeConvention))
            {
                bs.Value = selectedTypeConvention;
            }
            else
            {
                // The message is inline, with the code inserted through ToString, under the
                // generic ErreurValidation kind.
                bs.Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, string.Format(CultureInfo.CurrentCulture, "type convention inexistante : {0}", codeConvention.ToString()));
            }
            return bs;
        }

        /// <summary>
        /// Lire un type de convention par id
        /// </summary>
        public BusinessResult<TypeConvention> LireTypeConvention(Guid typeConventionId)
        {
            BusinessResult<TypeConvention> bs = new BusinessResult<TypeConvention>();
            CheckCacheTypeConvention(bs);
            TypeConvention selectedTypeConvention;
            // Same as the Code overload, but looks up by the technical Guid key.
            if (TypeConventionCache.TryGetByTechnicalKey(typeConventionId, out selectedTypeConvention))
            {
                bs.Value = selectedTypeConvention;
            }
            else
            {
                // A miss produces the same inline message, this time with the Guid shown as text.
                bs.Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, string.Format(CultureInfo.CurrentCulture, "type convention inexistante : {0}", typeConventionId.ToString()));
            }
            return bs;
        }

        /// <summary>
        /// Vider le cache des types de convention
        /// </summary>
        public void InvalideCacheTypeConvention()
        {
            // Clears this cache and then the cache of TypeConventionQueryDataProvider, so the next
            // reads of both providers load fresh convention types.
            TypeConventionCache.Clear();
            InstanceFor<TypeConventionQueryDataProvider>(TypeConventionQueryDataProvider.Description).ClearCache();
        }

        #endregion Type Convention
    }
}
