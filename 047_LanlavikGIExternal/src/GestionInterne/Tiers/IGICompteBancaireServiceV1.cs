/*
 * A WCF contract with a single operation, which deletes a bank account by id.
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
    /// Contrat du service GICompteBancaireServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IGICompteBancaireServiceV1 : IServiceBase
    {
        /// <summary>
        /// Returns the non-generic SimpleBusinessResultV2, so the reply carries only the outcome,
        /// with no data.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 SupprimerCompteBancaire(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid compteBancaireId);
    }
}
