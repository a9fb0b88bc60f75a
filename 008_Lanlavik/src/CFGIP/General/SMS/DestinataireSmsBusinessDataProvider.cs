using System;
using System.Collections.Generic;

using Lanlavik.CFGIP.General.Sms;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.SMS
{
    /// <summary>
    /// Ensemble de méthodes permettant de manipuler les destinataires des SMS
    /// </summary>
    public class DestinataireSmsBusinessDataProvider : BusinessDataProviderBase
    {
        #region Fields

        /// <summary>
        /// The provider is shared across the whole application, so its cache is shared by every
        /// caller too.
        /// </summary>
        public static readonly BusinessDataProviderDescription<DestinataireSmsBusinessDataProvider> Description = new BusinessDataProviderDescription<DestinataireSmsBusinessDataProvider>(ObjectScope.Application); // => L'instance est partagée pour toute l'application

        /// <summary>
        /// This cache has application scope and is keyed by recipient Id.
        /// </summary>
        private static readonly CacheDescription<Guid, DestinataireSmsLookupEntite> _destinataireSmsCacheDescription = new CacheDescription<Guid, DestinataireSmsLookupEntite>(ObjectScope.Application);

        #endregion

        #region Properties

        /// <summary>
        /// Cache des destinataires de SMS
        /// </summary>
        private Cache<Guid, DestinataireSmsLookupEntite> DestinataireSmsCache
        {
            get
            {
                return this.InstanceFor(_destinataireSmsCacheDescription);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Recupère la liste des destinatires des SMS
        /// </summary>
        public IEnumerable<DestinataireSmsLookupEntite> DonneDestinataires()
        {
            // The recipients are returned straight from the cache, so the list is empty until
            // InitaliseCache or AjouteNouveauDestinataire has been called.
            return this.DestinataireSmsCache.Values;
        }

        /// <summary>
        /// Initialise la liste en cache
        /// </summary>
        /// <param name="listeDestinataires">Liste des Destinataires en base</param>
        public void InitaliseCache(IEnumerable<DestinataireSmsLookupEntite> listeDestinataires)
        {
            // Each recipient goes through AjouteNouveauDestinataire. Loading the same list twice
            // therefore depends on how the cache's Add treats an existing key.
            foreach(DestinataireSmsLookupEntite destinataire1 in listeDestinataires)
            {
                this.AjouteNouveauDestinataire(destinataire1);
            }
        }

        /// <summary>
        /// Ajoute un nouveau destinataire de SMS
        /// </summary>
        /// <param name="destinataire">Destinataire de sms</param>
        public void AjouteNouveauDestinataire(DestinataireSmsLookupEntite destinataire)
        {
            // The recipient Id is the cache key.
            this.DestinataireSmsCache.Add(destinataire.Id, destinataire);
        }

        #endregion

    }
}
