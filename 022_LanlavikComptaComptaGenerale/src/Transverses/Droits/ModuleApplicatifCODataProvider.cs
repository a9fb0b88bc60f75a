/*
 * LoadEntities supplies the full module list for the cache named by GetCacheDescription.
 * ChargerModuleApplicatifParCode searches the entities returned by GetEntities for a given code.
 * InvaliderCache clears that same cache description, so any cached module list is discarded.
 */
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Data provider pour les modules applicatifs.
    /// </summary>
    public class ModuleApplicatifCODataProvider : FullCachedBusinessDataProviderBase<ModuleApplicatifCODataProvider, string, ModuleApplicatif>
    {
        #region Static
        /// <summary>
        /// Static, so every instance and InvaliderCache share the same application-scoped
        /// description.
        /// </summary>
        private static CacheDescription<string, ModuleApplicatif> _moduleApplicatifCacheDescription = new CacheDescription<string, ModuleApplicatif>(ObjectScope.Application);

        #endregion

        protected override CacheDescription<string, ModuleApplicatif> GetCacheDescription()
        {
            return _moduleApplicatifCacheDescription;
        }

        protected override BusinessResult<System.Collections.Generic.IEnumerable<ModuleApplicatif>> LoadEntities()
        {
            var result = new BusinessResult<System.Collections.Generic.IEnumerable<ModuleApplicatif>>();
            // Only the modules of Application.Tortalia are requested.
            var listModules = ServiceProviderHelper<IParametresDroitsService>.Instance.LireListeTousModules(Application.Tortalia);
            result.Merge(listModules);
            // On failure Value stays unset and the service errors travel through Merge.
            if (listModules.IsSuccess)
            {
                // ToList turns the sequence into a concrete list before it is handed back.
                result.Value = listModules.Value.ToList();
            }
            return result;
        }

        /// <summary>
        /// Charger module applicatif stocké dans cache à partir de son code.
        /// </summary>
        /// <param name="code">Code module</param>
        /// <returns>module applicatif</returns>
        public BusinessResult<ModuleApplicatif> ChargerModuleApplicatifParCode(string code)
        {
            var result = new BusinessResult<ModuleApplicatif>();
            var listModules = GetEntities();
            result.Merge(listModules);
            // A failed load, or a null or empty list, leaves Value null.
            if (result.IsSuccess && !listModules.Value.IsNullOrEmpty())
            {
                // object.Equals also matches a null code against a module whose Code is null; no
                // match gives a null Value with success.
                result.Value = listModules.Value.FirstOrDefault(mod => Equals(mod.Code, code));
            }
            return result;
        }

        /// <summary>
        /// Invalider cache modules applicatifs
        /// </summary>
        public static void InvaliderCache()
        {
            CacheHelper.ClearAllCache(_moduleApplicatifCacheDescription);
        }
    }
}
