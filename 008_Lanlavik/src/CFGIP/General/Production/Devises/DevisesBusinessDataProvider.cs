using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Cette classe permet de manipuler une ou plusieurs informations liées à la ressource Devises
    /// </summary>
    public class DevisesBusinessDataProvider : BusinessDataProviderBase
    {
        #region Fields

        /// <summary>
        /// Each provider and cache here uses the default scope.
        /// </summary>
        public static BusinessDataProviderDescription<DevisesBusinessDataProvider> DefaultDescription = new BusinessDataProviderDescription<DevisesBusinessDataProvider>(ObjectScope.Application); //Portée par défaut

        private static CacheDescription<string, Devise> _devisesCacheDescription = new CacheDescription<string, Devise>(ObjectScope.Application); //Portée par défaut
        private static CacheDescription<EntityKey, DeviseEntreprise> _devisesEntrepriseCacheDescription = new CacheDescription<EntityKey, DeviseEntreprise>(ObjectScope.Application); //Portée par défaut
        private static CacheDescription<EntityKey, TauxConversion> _tauxConversionCacheDescription = new CacheDescription<EntityKey, TauxConversion>(ObjectScope.Application); //Portée par défaut
        private static CacheDescription<string, Devise> _deviseParDefautCacheDescription = new CacheDescription<string, Devise>(ObjectScope.Application); //Portée par défaut

        #endregion

        #region Properties

        /// <summary>
        /// Devise Cache
        /// </summary>
        private Cache<string, Devise> DevisesCache
        {
            get
            {
                return this.InstanceFor(_devisesCacheDescription);
            }
        }

        /// <summary>
        /// Devise Entreprise Cache
        /// </summary>
        private Cache<EntityKey, DeviseEntreprise> DevisesEntrepriseCache
        {
            get
            {
                return this.InstanceFor(_devisesEntrepriseCacheDescription);
            }
        }

        /// <summary>
        /// Taux de conversion Cache
        /// </summary>
        private Cache<EntityKey, TauxConversion> TauxConversionCache
        {
            get
            {
                return this.InstanceFor(_tauxConversionCacheDescription);
            }
        }

        /// <summary>
        /// Devise par défaut Cache
        /// </summary>
        private Cache<string, Devise> DeviseParDefautCache
        {
            get
            {
                return this.InstanceFor(_deviseParDefautCacheDescription);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Récuperer les informations de la Devise par défaut
        /// </summary>
        /// <returns>null si aucune devise trouvée</returns>
        public BusinessResult<Devise> LireDeviseParDefaut()
        {
            BusinessResult<Devise> retour = new BusinessResult<Devise>();

            // The default currency is looked up only until it has been cached once. A blank id or
            // a currency that cannot be found leaves the cache unloaded, so the next call tries
            // again.
            if(this.DeviseParDefautCache.State != CacheState.Loaded)
            {
                BusinessResult<string> retourService = this.InstanceOf<IDevisesService>().LireDeviseParDefaut();
                retour.Merge(retourService);
                if(retourService.IsSuccess && !string.IsNullOrWhiteSpace(retourService.Value))
                {
                    // The currency is resolved through LireDevise, which loads the full currency
                    // cache if it is not loaded yet.
                    retour = LireDevise(retourService.Value);
                    retour.Merge(retourService);
                    if(retour.IsSuccess && retour.Value != null)
                    {
                        this.DeviseParDefautCache.Add(retourService.Value, retour.Value);
                        this.DeviseParDefautCache.State = CacheState.Loaded;
                    }
                }
            }
            //la devise par défaut ne peut pas changer en cours de session, donc la clé n'est plâs testé
            if(!this.DeviseParDefautCache.Values.IsNullOrEmpty())
            {
                // The cache holds at most one entry, so the first value is the default currency.
                retour.Value = this.DeviseParDefautCache.Values.FirstOrDefault();
            }

            return retour;
        }

        /// <summary>
        /// Récupère la liste des Devises selon une condition d'identifiants
        /// </summary>
        /// <param name="listeIdDevise"></param>
        /// <returns>liste vide si aucune devise</returns>
        public BusinessResult<List<Devise>> LireListeDevises(IList<string> listeIdDevise)
        {
            if(listeIdDevise == null)
            {
                throw new ArgumentException("DevisesBusinessDataProvider.LireListeDevises : Paramètre incorrect");
            }

            BusinessResult<List<Devise>> retour = new BusinessResult<List<Devise>>();

            // The whole currency set is loaded once. The id list then filters the cached set, and
            // an empty list returns all of it.
            if(this.DevisesCache.State != CacheState.Loaded)
            {
                BusinessResult<List<Devise>> retourBdd = this.InstanceOf<IDevisesService>().LireListeDevise(new List<string>());
                retour.Merge(retourBdd);

                if(retourBdd.IsSuccess && retourBdd.Value != null)
                {
                    //Ajouter les devises chargés au cache
                    foreach(Devise devise in retourBdd.Value)
                    {
                        this.DevisesCache.Add(devise.Id, devise);
                    }
                    this.DevisesCache.State = CacheState.Loaded;
                }
            }

            // When loading fails, this returns whatever is in the cache, possibly an empty list,
            // with the service error merged.
            retour.Value = listeIdDevise.Count == 0 ? this.DevisesCache.Values.ToList() : this.DevisesCache.Values.Where(d => listeIdDevise.Contains(d.Id)).ToList();

            return retour;
        }

        /// <summary>
        /// Récupère la liste des Devises Entreprise selon une condition d'identifiants
        /// </summary>
        /// <param name="listeIdDeviseEntreprise"></param>
        /// <returns>null si aucune devise</returns>
        public BusinessResult<List<DeviseEntreprise>> LireListeDeviseEntreprise(IList<string> listeIdDeviseEntreprise, IList<Guid> listeIdEntreprise)
        {
            //la liste d'identifiant d'entreprise ne dois jamais être nulle, mais peut être vide (cela signifie que l'on ne prend pas en compte la condition d'identifiant d'entreprise)
            //la liste d'identifiant de devise peut être nulle car on n'a pas toujours besoin de recherche sur un ensemble d'identifiant de devise 
            if(listeIdDeviseEntreprise == null || listeIdEntreprise == null)
            {
                throw new ArgumentException("DevisesBusinessDataProvider.LireListeDeviseEntreprise : Paramètre incorrect");
            }

            BusinessResult<List<DeviseEntreprise>> returnValue = new BusinessResult<List<DeviseEntreprise>>();
            returnValue.Value = new List<DeviseEntreprise>();

            // Companies are processed in order, and the loop stops at the first failed load.
            // Entries for companies already processed stay in Value.
            foreach(Guid item in listeIdEntreprise)
            {
                if(!this.EstEntrepriseChargeDansCacheDeviseEntreprise(item))
                {
                    returnValue.Merge(this.LireToutesDeviseEntreprise(item));
                }

                if(!returnValue.IsSuccess)
                {
                    break;
                }

                // An empty currency id list gives nothing for that company, even though its
                // entries are loaded into the cache.
                returnValue.Value.AddRange(this.DonnerListeDeviseEntrepriseDansCacheDeviseEntreprise(listeIdDeviseEntreprise.ToList(), item));
            }

            return returnValue;
        }

        /// <summary>
        /// Récupère la deviseEntreprise globale à l'entreprise courante
        /// </summary>
        /// <params name="entrepriseId">identifiant de l'entreprise concerné</params>
        /// <returns>null si une erreur en base</returns>
        public BusinessResult<List<DeviseEntreprise>> LireToutesDeviseEntreprise(Guid entrepriseId)
        {
            BusinessResult<List<DeviseEntreprise>> returnValue = new BusinessResult<List<DeviseEntreprise>>();

            //Si l'entreprise n'est pas dans le cache on la charge
            if(!this.EstEntrepriseChargeDansCacheDeviseEntreprise(entrepriseId))
            {
                // Only companies absent from the cache reach the service. A company counts as
                // loaded as soon as it has one cached entry.
                returnValue = this.InstanceOf<IDevisesService>().LireToutesDeviseEntreprise(entrepriseId);

                if(returnValue.IsSuccess)
                {
                    //On fait le traitement si il n'y a pas d'entité deviseEntreprise, alors on prend la devise par défaut et on en fait une eleDeviseEntreprise correspondant à l'entité 
                    //La requete pour chercher la devise par defaut est faite une fois pour toutes grace à un cache à cet effet
                    //Le fait de chercher une devise par défaut ici permet de factoriser le code, car on aura deux endroit qui utilise ce traitement : si une entreprise n'a pas de devise, et si on crée une nouvelle entreprise
                    if(returnValue.Value.IsNullOrEmpty())
                    {
                        // A company with no currencies of its own gets one entry built from the
                        // default currency. It is cached so the company counts as loaded
                        // afterwards.
                        BusinessResult<Devise> deviseParDefaut = this.LireDeviseParDefaut();
                        returnValue.Merge(deviseParDefaut);
                        if(returnValue.IsSuccess && deviseParDefaut.Value != null)
                        {
                            this.DevisesEntrepriseCache.Add(DevisesRules.DeviseVersDeviseEntreprise(deviseParDefaut.Value, entrepriseId));
                        }
                    }
                    else
                    {
                        this.DevisesEntrepriseCache.Add(returnValue.Value);
                    }
                }
            }

            if(returnValue.IsSuccess)
            {
                // The cached entries replace the service value. If the company was already cached,
                // this is the only source of the result.
                List<DeviseEntreprise> retour = this.DonnerListeDeviseEntrepriseDansCacheDeviseEntreprise(entrepriseId);
                if(!retour.IsNullOrEmpty())
                {
                    returnValue.Value = retour;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// This scans the whole cache, so the cost grows with the number of cached entries for all
        /// companies.
        /// </summary>
        private bool EstEntrepriseChargeDansCacheDeviseEntreprise(Guid entrepriseId)
        {
            bool estEntrepriseCharge = false;

            //boucle sur les devises attachées à l'identifiant d'entreprise
            if(!this.DevisesEntrepriseCache.Values.IsNullOrEmpty())
            {
                foreach(var itemDeviseEntreprise in this.DevisesEntrepriseCache.Values)
                {
                    if(itemDeviseEntreprise.EntrepriseTiersId == entrepriseId)
                    {
                        estEntrepriseCharge = true;
                        break;
                    }
                }
            }

            return estEntrepriseCharge;
        }

        private List<DeviseEntreprise> DonnerListeDeviseEntrepriseDansCacheDeviseEntreprise(Guid entrepriseId)
        {
            List<DeviseEntreprise> retour = new List<DeviseEntreprise>();

            //boucle sur les devises attachées à l'identifiant d'entreprise
            if(!this.DevisesEntrepriseCache.Values.IsNullOrEmpty())
            {
                foreach(var itemDeviseEntreprise in this.DevisesEntrepriseCache.Values)
                {
                    if(itemDeviseEntreprise.EntrepriseTiersId == entrepriseId)
                    {
                        retour.Add(itemDeviseEntreprise);
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// The result keeps only the entries whose Id is in the list. An empty or null list gives
        /// an empty result.
        /// </summary>
        private List<DeviseEntreprise> DonnerListeDeviseEntrepriseDansCacheDeviseEntreprise(List<string> listeDeviseId, Guid entrepriseId)
        {
            List<DeviseEntreprise> retour = new List<DeviseEntreprise>();

            List<DeviseEntreprise> listeDeviseEntreprise = this.DonnerListeDeviseEntrepriseDansCacheDeviseEntreprise(entrepriseId);
            if(!listeDeviseEntreprise.IsNullOrEmpty() && !listeDeviseId.IsNullOrEmpty())
            {
                foreach(var itemDeviseEntreprise in listeDeviseEntreprise)
                {
                    if(listeDeviseId.Contains(itemDeviseEntreprise.Id))
                    {
                        retour.Add(itemDeviseEntreprise);
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Récupère la liste des Taux de conversions selon la devise de départ
        /// </summary>
        /// <param name="deviseDepart"></param>
        /// <returns>null si aucun taux de conversion trouvé</returns>
        public BusinessResult<List<TauxConversion>> LireListeTauxConversion(string deviseDepart)
        {
            if(deviseDepart == null)
            {
                throw new ArgumentException("DevisesBusinessDataProvider.LireListeTauxConversion : Paramètre incorrect");
            }

            BusinessResult<List<TauxConversion>> returnValue = new BusinessResult<List<TauxConversion>>();

            // The rates are loaded for each departure currency not yet present in the cache, and
            // only the rates of the asked departure currency are returned.
            if(!this.TauxConversionCache.Values.Any(t => t.DeviseDepart == deviseDepart))
            {
                BusinessResult<List<TauxConversion>> retourBdd = ServiceProviderHelper<IDevisesService>.Instance.LireListeTauxConversion(deviseDepart);
                returnValue.Merge(retourBdd);

                if(retourBdd.IsSuccess && retourBdd.Value != null)
                {
                    //Ajouter les devises chargés au cache
                    this.TauxConversionCache.Add(retourBdd.Value);
                    this.TauxConversionCache.State = CacheState.Loaded;
                }
            }

            returnValue.Value = this.TauxConversionCache.Values.Where(t => t.DeviseDepart == deviseDepart).ToList();

            return returnValue;
        }

        /// <summary>
        /// Récupère la Devise par son identifiant
        /// </summary>
        /// <param name="idDevise"></param>
        /// <returns>null si aucune devise trouvée</returns>
        public BusinessResult<Devise> LireDevise(string idDevise)
        {
            if(idDevise == null)
            {
                throw new ArgumentException("DevisesBusinessDataProvider.LireDevise : Paramètre incorrect");
            }

            BusinessResult<Devise> retour = new BusinessResult<Devise>();
            Devise returnValue = new Devise();

            if(this.DevisesCache.State != CacheState.Loaded)
            {
                // An empty id list is passed, so the whole currency set is loaded.
                BusinessResult<List<Devise>> retourList = this.LireListeDevises(new List<string>());
                retour.Merge(retourList);
                if(retourList.Value == null)
                {
                    retour.AddError(BusinessErrorKindsCFGIP.DeviseInexistante, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Production.Devises.ErreursDevise.DeviseInexistanteFmt", idDevise));
                }
            }

            // The lookup runs even when loading failed. A missing id gives a null Value with no
            // error.
            this.DevisesCache.TryGetByTechnicalKey(idDevise, out returnValue);
            retour.Value = returnValue;

            return retour;
        }

        /// <summary>
        /// Récupère la deviseEntreprise par son identifiant
        /// </summary>
        /// <param name="idDeviseEntreprise"></param>
        /// <param name="idEntreprise"></param>
        /// <returns>null si aucune devise Entreprise trouvée</returns>
        public BusinessResult<DeviseEntreprise> LireDeviseEntreprise(string idDeviseEntreprise, Guid idEntreprise)
        {
            // An empty Guid for the company is rejected as well as a null id.
            if(idDeviseEntreprise == null || idEntreprise.IsNullOrEmpty())
            {
                throw new ArgumentException("DeviseEntreprisesBusinessDataProvider.LireDeviseEntreprise : Paramètre incorrect");
            }

            BusinessResult<DeviseEntreprise> retour = new BusinessResult<DeviseEntreprise>();
            DeviseEntreprise returnValue = new DeviseEntreprise();

            returnValue.Id = idDeviseEntreprise;
            returnValue.EntrepriseTiersId = idEntreprise;
            // The key is built from a temporary entity carrying only the id and the company, so it
            // matches how the cache keys its entries.
            EntityKey itemKey = EntityKey.Create(returnValue);

            if(!this.DevisesEntrepriseCache.TryGetByTechnicalKey(itemKey, out returnValue))
            {
                List<string> listeIdDeviseEntreprise = new List<string>();
                List<Guid> listeIdEntreprise = new List<Guid>();
                listeIdDeviseEntreprise.Add(idDeviseEntreprise);
                listeIdEntreprise.Add(idEntreprise);

                //On lit les devises entreprise de l'identifiant concerné
                BusinessResult<List<DeviseEntreprise>> deviseEntreprises = this.LireListeDeviseEntreprise(listeIdDeviseEntreprise, listeIdEntreprise);

                retour.Merge(deviseEntreprises);

                // The entry is looked up again in the cache after the load, because
                // LireListeDeviseEntreprise fills the cache.
                if(retour.IsSuccess && deviseEntreprises.Value != null)
                {
                    this.DevisesEntrepriseCache.TryGetByTechnicalKey(itemKey, out returnValue);
                }
                else if(deviseEntreprises.Value == null)
                {
                    retour.AddError(BusinessErrorKindsCFGIP.DeviseInexistante, Lanlavik.ApplicationResources.Instance.GetString("General.Production.DeviseEntreprises.Erreurs.DeviseInexistante", idDeviseEntreprise));
                }
            }
            retour.Value = returnValue;

            return retour;
        }

        /// <summary>
        /// Récupère le taux de conversion par son identifiant
        /// </summary>
        /// <param name="deviseDepart"></param>
        /// <param name="deviseArrivee"></param>
        /// <returns>null si aucun taux trouvé</returns>
        public BusinessResult<TauxConversion> LireTauxConversion(string deviseDepart, string deviseArrivee)
        {
            if(deviseDepart == null || deviseArrivee == null)
            {
                throw new ArgumentException("TauxConversionsBusinessDataProvider.LireTauxConversion : Paramètre incorrect");
            }

            BusinessResult<TauxConversion> retour = new BusinessResult<TauxConversion>();
            TauxConversion returnValue = new TauxConversion();

            returnValue.DeviseDepart = deviseDepart;
            returnValue.DeviseArrivee = deviseArrivee;
            // As above, the rate key is built from the departure and arrival currency pair.
            EntityKey itemKey = EntityKey.Create(returnValue);

            if(!this.TauxConversionCache.TryGetByTechnicalKey(itemKey, out returnValue))
            {
                //On lit les taux de conversion dont la devise de départ est l'identifiant passé
                BusinessResult<List<TauxConversion>> tauxConversion = this.LireListeTauxConversion(deviseDepart);

                retour.Merge(tauxConversion);

                // If the rates were loaded for another departure currency, this second lookup can
                // miss and Value ends up null.
                if(retour.IsSuccess && tauxConversion.Value != null)
                {
                    this.TauxConversionCache.TryGetByTechnicalKey(itemKey, out returnValue);
                }
                else if(tauxConversion.Value == null)
                {
                    retour.AddError(BusinessErrorKindsCFGIP.TauxInexistant, "General.Production.TauxConversions.Erreurs.TauxInexistant", deviseDepart);
                }
            }

            retour.Value = returnValue;

            return retour;
        }

        /// <summary>
        /// Reinialise le cache des DeviseEntreprise
        /// </summary>
        public void ReinitialiseCacheDeviseEntreprise()
        {
            // After a reset, every company is reloaded from the service on its next read.
            this.DevisesEntrepriseCache.Clear();
        }

        /// <summary>
        /// Reinialise le cache des TauxConversions
        /// </summary>
        public void ReinitialiseTauxConversion()
        {
            // The State set during the load is not reset here; reloading depends on the cached
            // values, which Clear empties.
            this.TauxConversionCache.Clear();
        }

        /// <summary>
        /// Reinialise le cache de DeviseParDefaut
        /// </summary>
        public void ReinitialiseCacheDeviseParDefaut()
        {
            this.DeviseParDefautCache.Clear();
        }

        #endregion
    }
}
