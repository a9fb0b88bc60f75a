/*
 * WCF service contract with a single operation that reads a company's information for a given
 * collaborator, wrapped in a SimpleBusinessResultV2.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Exercices;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Contrat du service DPEntrepriseServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDPEntrepriseServiceV1 : IServiceBase
    {
        /// <summary>
        /// Both the collaborateurId and the entrepriseId are sent, so the result is tied to that
        /// collaborator as well as the company.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV1> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid collaborateurId, System.Guid entrepriseId);
    }
}
