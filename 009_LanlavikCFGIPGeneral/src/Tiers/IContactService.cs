using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Expose des services de gestion des contacts tiers
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IContactService : IServiceBase
    {
        /// <summary>
        /// Lire un contact tiers à l'aide des ses Id
        /// </summary>
        /// <param name="tiersId">Guid du tiers</param>
        /// <param name="personnePhysiqueTiersId">Guid de la personne physique</param>
        /// <returns>retourne le contact tiers trouvé ou null si aucun</returns>
        [OperationContract]
        BusinessResult<ContactTiers> LireContact(Guid tiersId, Guid personnePhysiqueTiersId);

        /// <summary>
        /// Retourne la liste des contacts tiers d'un tiers
        /// </summary>
        /// <param name="tiersId">Guid du tiers</param>
        /// <returns>la liste des contacts tiers trouvés où null si aucun</returns>
        [OperationContract]
        BusinessResult<List<ContactTiers>> LireContacts(Guid tiersId);

        /// <summary>
        ///  Enregistrer un contact tiers
        /// </summary>
        /// <param name="contactTiers">Information sur le contact tiers</param>
        /// <returns>résultat de l'enregistrement du contact tiers</returns>
        [OperationContract]
        BusinessResult EnregistrerContact(ContactTiers contactTiers);

        /// <summary>
        /// Supprimer un contact tiers
        /// </summary>
        /// <param name="tiersId">Guid du tiers</param>
        /// <param name="personnePhysiqueTiersId">Guid de la personne physique</param>
        /// <returns>résultat de l'enregistrement du contact tiers</returns>
        [OperationContract]
        BusinessResult SupprimerContact(Guid tiersId, Guid personnePhysiqueTiersId);
    }
}
