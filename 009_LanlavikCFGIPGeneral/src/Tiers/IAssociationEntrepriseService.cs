using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Expose les services liés aux associations tiers/entreprise.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IAssociationEntrepriseService : IServiceBase
    {
        /// <summary>
        /// Lire une assocition d'entreprise
        /// </summary>
        /// <param name="tiersId">identifiant du tiers</param>
        /// <param name="entrepriseId">identifiant de l'entreprise</param>
        /// <returns>L'association tiers/entreprise</returns>
        [OperationContract]
        BusinessResult<AssociationEntrepriseTiers> LireAssociationEnterprise(Guid tiersId, Guid entrepriseId);

        /// <summary>
        /// Enregistrer une association d'entreprise
        /// </summary>
        /// <param name="associe">Association tiers/entreprise</param>        
        /// <returns>résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistreAssociationEnterprise(AssociationEntrepriseTiers associe);

        /// <summary>
        /// Supprimer une association d'entreprise
        /// </summary>
        /// <param name="associeTiers">Association tiers/entreprise à supprimer</param>        
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerAssociationEnterprise(AssociationEntrepriseTiers associeTiers);

        /// <summary>
        /// Lire la liste des type de convention
        /// </summary>
        /// <param name="associationEntrepriseTiers">Association tiers/entreprise</param>        
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> LireListeTypeConvention(AssociationEntrepriseTiers associationEntrepriseTiers);
    }
}
