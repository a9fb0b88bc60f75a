using System;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;

namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    /// <summary>
    /// Service WCF Cparac.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IOutilsCollaboratifsClientService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IOutilsCollaboratifsClientServiceDynamic_ForWCF
    {
        /// <summary>
        /// Méthode permettant de charger les informations relatifs aux outils collaboratives à un client donné
        /// </summary>
        /// <param name="idEntreprise">id de l'entreprise</param>
        /// <returns>Les informations de l'outil collaboratif pour l'entreprise</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<OutilsCollaboratifsClientV1> ChargerOutilsCollaboratifsClient(Guid idEntreprise);
    }
}
