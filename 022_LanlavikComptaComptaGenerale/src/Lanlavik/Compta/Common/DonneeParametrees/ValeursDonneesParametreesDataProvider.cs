/*
 * Keeps a context-scoped cache of valued parametrized data keyed by expression text and fills it
 * in batches. ChargerValeurs drops expressions already cached, checks the format of the rest,
 * fetches their values through the UtiliserValeursBase it is given and adds them to the cache.
 * RecupererValeur reads a single value from the cache only and never loads, so ChargerValeurs must
 * run for an expression before RecupererValeur can find it.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    public class ValeursDonneesParametreesDataProvider:BusinessDataProviderBase
    {
        /// <summary>
        /// Resolved through the context-scoped description, so repeated accesses in one context
        /// reach the same cache instance.
        /// </summary>
        public Cache<string, DonneeValorisee> ValeursDonneesParametreesCache
        {
            get
            {
                return base.InstanceFor<Cache<string, DonneeValorisee>>(ValeursDonneesParametreesCacheDescription);
            }
        }
        public static readonly BusinessDataProviderDescription<ValeursDonneesParametreesDataProvider> DataProviderDescription = new BusinessDataProviderDescription<ValeursDonneesParametreesDataProvider>(ObjectScope.Context);
        public static readonly CacheDescription<string, DonneeValorisee> ValeursDonneesParametreesCacheDescription = new CacheDescription<string, DonneeValorisee>(ObjectScope.Context);

        /// <summary>
        /// Returns the expressions whose text is not yet a cache key, compared ordinally; null or
        /// empty input yields an empty list, and an empty cache returns the input sequence itself.
        /// Example: cache holds "A", input {"A","B","B"} gives {"B","B"}, since duplicates in the
        /// input are not collapsed.
        /// </summary>
        private IEnumerable<string> RestreindreListeExpressions(IEnumerable<string> expressions)
        {
            List<string> expressionsRestreintes = new List<string>();
            
            if (!expressions.IsNullOrEmpty())
            {
                var cle = ValeursDonneesParametreesCache.TechnicalKeys;
                if (!cle.IsNullOrEmpty())
                {
                    foreach (string expression in expressions)
                    {
                        // Each expression scans all cached keys, so the cost grows with cache size
                        // times input size.
                        if (cle.FirstOrDefault(ob => string.Equals(ob, expression)) == null)
                        {
                            expressionsRestreintes.Add(expression);
                        }
                    }
                }
                else
                {
                    return expressions;
                }
            }
            return expressionsRestreintes;
        }

        /// <summary>
        /// When every expression is already cached, nothing is checked or fetched and the returned
        /// result holds no messages; otherwise it gathers the messages of the format check and of
        /// the retrieval.
        /// </summary>
        public BusinessResult ChargerValeurs(IEnumerable<string> expressions, UtiliserValeursBase utiliserValeursBase)
        {
            BusinessResult br = new BusinessResult();
            var listeExpressionsFiltrees = RestreindreListeExpressions(expressions);
            if (!listeExpressionsFiltrees.IsNullOrEmpty())
            {
                //verification du format
                var brVerif = DonneesParametreesRules.VerifierExpressionsDonneesParametrees(listeExpressionsFiltrees);
                br.Merge(brVerif);
                if ((br.IsSuccess) && (brVerif.Value != null) && (brVerif.Value.Any()))
                {
                    // The list returned by the check replaces the filtered one, so only what the
                    // rules return is fetched.
                    listeExpressionsFiltrees = brVerif.Value;
                    //récupération. Le paramétrage est de toute façon en cache dans le cas d'une valeur manuelle
                    BusinessResult<Dictionary<string, DonneeValorisee>> brRecup = utiliserValeursBase.ObtenirListeDonneeValoriseeParExpressionAvecFiltre(listeExpressionsFiltrees, EnumTypeChargementClasseParametree.All);
                    br.Merge(brRecup);
                    if ((br.IsSuccess))
                    {
                        foreach (var valeur in brRecup.Value)
                        {
                            // Entries go in under the keys of the returned dictionary, and those
                            // are the keys RestreindreListeExpressions and RecupererValeur look up
                            // later.
                            this.ValeursDonneesParametreesCache.Add(valeur.Key, valeur.Value);
                        }
                    }
                }
            }
            return br;
        }

        public object RecupererValeur(string expression)
        {
            DonneeValorisee val;
            // A miss returns null without loading, so null here cannot tell an unloaded expression
            // from a null value.
            if (this.ValeursDonneesParametreesCache.TryGetByTechnicalKey(expression, out val))
            {
                return DonneesParametreesRules.ObtenirValeurDonneeValorisee(val, false);
            }
            else
            {
                return null;
            }
        }
    }
}
