/*
 * Supplies the list of shared Paradox accounting bases. The list is read once from the interop
 * entry service and stored in an application-scoped cache keyed by base name; later calls are
 * answered from that cache. VideCache empties the cache and is used by the initialisation provider
 * after a base is created. In accounting/GC merged mode, only bases whose logical name ends in
 * ".CO" are kept.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Compta.Common.Configurations;
using Lanlavik.CFGIP.Common.Rules;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Liste des bases Paradox disponibles
    /// </summary>
    public class BasesParadoxDataProvider : BusinessDataProviderBase
    {
        private static BusinessDataProviderDescription<BasesParadoxDataProvider> _description = new BusinessDataProviderDescription<BasesParadoxDataProvider>(ObjectScope.Application);

        public static BusinessDataProviderDescription<BasesParadoxDataProvider> Description
        {
            get { return _description; }
        }

        /// <remarks>
        /// Cache contenant la liste des bases paradox (communes et privees).
        /// Permet de ne pas recharger les bases une fois modifie a chaque rafraichissement
        /// </remarks>
        private readonly CacheDescription<string, InfosBase> _cacheDescription = new CacheDescription<string, InfosBase>(ObjectScope.Application);

        /// <summary>
        /// The cache is resolved through InstanceFor on each access rather than held in a field, so
        /// every call works on the instance that the Application-scoped description yields.
        /// </summary>
        private Cache<string, InfosBase> CacheListeBasesParadox
        {
            get { return InstanceFor<Cache<string, InfosBase>>(_cacheDescription); }
        }

        /// <summary>
        /// Called by ComptaInitialisationInputProvider.RafraichirListeBasesParadox after its own
        /// refresh, so entries read before a base was created are discarded.
        /// </summary>
        public void VideCache()
        {
            CacheListeBasesParadox.Clear();
        }

        public BusinessResult<IEnumerable<InfosBase>> LireListeBasesParadox()
        {
            // This result collects any errors from the service call, and its Value is always taken
            // from the cache at the end, even when loading failed.
            var empty = new BusinessResult<IEnumerable<InfosBase>>();

            var cache = CacheListeBasesParadox;
            // The interop service is only queried while the cache reports Empty; once it is marked
            // Loaded, calls go straight to returning the cached values.
            if (cache.State == CacheState.Empty)
            {
                // On obtient les bases comtpables de ce secteur
                BusinessResult<List<string>> bases = null;
                using (EntreeAppliInteropService service = new EntreeAppliInteropService())
                    bases = service.LireListeBasesCommunesPDX();
                empty.Merge(bases);
                if (bases.IsSuccess && bases.Value != null)
                {
                    //En cas de fusion avec GC, on n'affiche que les bases se terminant par .CO
                    var estFusionGC = LigneCommandeHelper.EstFusionComptaGC(ApplicationHelper.ModeFonctionnement);

                    foreach (string baseCommune in bases.Value)
                    {
                        InfosBase infoBase = new InfosBase();
                        infoBase.Nom = baseCommune;
                        var nomLogique = RoutineBDDRules.DonneNomLogique(infoBase.Nom);

                        infoBase.NomLogique = nomLogique;
                        infoBase.InformationsComplementaires = infoBase.Nom;

                        // In merged mode, a base with logical name "DEMO.CO" is added and
                        // "DEMO.GC" is skipped; outside merged mode, both are added under their
                        // physical name.
                        if (!estFusionGC)
                            cache.Add(infoBase.Nom, infoBase);
                        else if (infoBase.NomLogique.EndsWith(".CO"))
                            cache.Add(infoBase.Nom, infoBase);
                    }
                    // State is set to Loaded only after a successful read, so a failed call leaves
                    // it Empty and the next call queries the service again.
                    cache.State = CacheState.Loaded;
                }
            }
            empty.Value = cache.Values;
            return empty;
        }
    }
}
