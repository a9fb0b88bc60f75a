namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service Contact.
    /// </summary>
    [ServiceDescription("Contact", "Service Contact", "Lanlavik.CFGIP.General.Tiers")]
    public class ContactService : ServiceBase, IContactService
    {
        #region Methods

        /// <summary>
        /// LireContact.
        /// </summary>
        /// <param name="tiersId">.</param>
        /// <param name="personnePhysiqueTiersId">.</param>
        /// <returns>.</returns>
        public BusinessResult<ContactTiers> LireContact(Guid tiersId, Guid personnePhysiqueTiersId)
        {
            // Passing null instead of a connection leaves it to ContactDalSql to obtain one.
            // Unlike the other parameterless overloads, this one calls the data layer directly
            // rather than its own three-argument overload, so anything added to that overload is
            // not applied here.
            return ContactDalSql.LireContact(tiersId, personnePhysiqueTiersId, null);
        }

        /// <summary>
        /// LireContact.
        /// </summary>
        /// <param name="tiersId">.</param>
        /// <param name="personnePhysiqueTiersId">.</param>
        /// <param name="connexion">.</param>
        /// <returns>.</returns>
        public BusinessResult<ContactTiers> LireContact(Guid tiersId, Guid personnePhysiqueTiersId, ConnectBase connexion)
        {
            return ContactDalSql.LireContact(tiersId, personnePhysiqueTiersId, connexion);
        }

        /// <summary>
        /// LireContacts.
        /// </summary>
        /// <param name="tiersId">.</param>
        /// <returns>.</returns>
        public BusinessResult<List<ContactTiers>> LireContacts(Guid tiersId)
        {
            // Delegates with a null connection, so this call does not join any transaction the
            // caller may hold on another connection.
            return LireContacts(tiersId, null);
        }

        /// <summary>
        /// LireContacts.
        /// </summary>
        /// <param name="tiersId">.</param>
        /// <param name="connexion">.</param>
        /// <returns>.</returns>
        public BusinessResult<List<ContactTiers>> LireContacts(Guid tiersId, ConnectBase connexion)
        {
            // The list for this tiersId comes straight from ContactDalSql; this method adds no
            // filtering or sorting of its own.
            return ContactDalSql.LireContacts(tiersId, connexion);
        }

        /// <summary>
        /// EnregistrerContact.
        /// </summary>
        /// <param name="contactTiers">.</param>
        /// <returns>.</returns>
        public BusinessResult EnregistrerContact(ContactTiers contactTiers)
        {
            // Saving with a null connection means the write is not enlisted with other work the
            // caller does on its own connection.
            return EnregistrerContact(contactTiers, null);
        }

        /// <summary>
        /// EnregistrerContact.
        /// </summary>
        /// <param name="contactTiers">.</param>
        /// <param name="connexion">.</param>
        /// <returns>.</returns>
        public BusinessResult EnregistrerContact(ContactTiers contactTiers, ConnectBase connexion)
        {
            // Whether this inserts or updates a contact is decided in ContactDalSql, not here;
            // contactTiers is passed on unchecked.
            return ContactDalSql.EnregistrerContact(contactTiers, connexion);
        }

        /// <summary>
        /// SupprimerContact.
        /// </summary>
        /// <param name="tiersId">.</param>
        /// <param name="personnePhysiqueTiersId">.</param>
        /// <returns>.</returns>
        public BusinessResult SupprimerContact(Guid tiersId, Guid personnePhysiqueTiersId)
        {
            // Deleting with a null connection keeps the removal separate from any transaction the
            // caller has open.
            return SupprimerContact(tiersId, personnePhysiqueTiersId, null);
        }

        /// <summary>
        /// SupprimerContact.
        /// </summary>
        /// <param name="tiersId">.</param>
        /// <param name="personnePhysiqueTiersId">.</param>
        /// <param name="connexion">.</param>
        /// <returns>.</returns>
        public BusinessResult SupprimerContact(Guid tiersId, Guid personnePhysiqueTiersId, ConnectBase connexion)
        {
            return ContactDalSql.SupprimerContact(tiersId, personnePhysiqueTiersId, connexion);
        }

        /// <summary>
        /// LireListeContact.
        /// </summary>
        /// <param name="connexion">La connexion en cours.</param>
        /// <param name="criteresListeCarnetAdresses">Param de recherche pour limiter les lignes retournees.</param>
        /// <returns>Structure BusinessResult.</returns>
        public BusinessResult<List<TiersCarnetAdresses>> LireListeContact(ConnectBase connexion, CriteresListeCarnetAdresses criteresListeCarnetAdresses = null)
        {
            // The connection comes first because the criteria are optional and C# requires
            // optional parameters to come last. A null criteria object is passed through unchanged
            // to ContactDalSql.
            return ContactDalSql.LireListeContact(connexion, criteresListeCarnetAdresses);
        }
        #endregion Methods
    }
}
