/*
 * Declares a one-operation WCF contract that takes a ContexteTravail and returns a
 * DonneeParamCTXComptaMetierNonRequete inside a BusinessResult, so outcome and data travel
 * together in the reply.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.GestionContexte
{
    /// <summary>
    /// Contrat du service IDestinataireEDIService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDestinataireEDIService : IServiceBase
    {
        /// <summary>
        /// The whole ContexteTravail object is serialized into the request, and the result wrapper
        /// carries any failure back with the data.
        /// </summary>
        [OperationContract]
        BusinessResult<DonneeParamCTXComptaMetierNonRequete> MettreAJourContexteTravailPourDossierPermanent(ContexteTravail contexteTravail);
    }
}
