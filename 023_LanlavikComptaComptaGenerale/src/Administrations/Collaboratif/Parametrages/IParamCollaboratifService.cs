/*
 * WCF contract that loads and saves the ParamCollaboratif settings and runs two checks against the
 * collaborative side.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
    [ServiceContract]
    [StandardFaults]
    public interface IParamCollaboratifService : IServiceBase
    {
        [OperationContract]
        BusinessResult<ParamCollaboratif> ChargerParametrageCollaboratif();

        [OperationContract]
        BusinessResult EnregistrerParametrageCollaboratif(ParamCollaboratif parametre);

        /// <summary>
        /// The outcome of the connection test comes back as the bool value inside the
        /// BusinessResult.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> TesterConnexionSiteCollaboratif(string url);

        /// <summary>
        /// Both the argument and the reply are lists of Guid, so the caller matches returned ids
        /// against the ones it sent.
        /// </summary>
        [OperationContract]
        BusinessResult<List<System.Guid>> VerifierListeDossierOrignalEtBlocageGI(List<Guid> listeClientCollaboratifAVerifier);
    }
}
