using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Service externe des écritures comptables - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEcritureServiceV1 : IServiceBase
    {
        /// <summary>
        /// Ajoute des écritures comptables au dossier de l'entreprise.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 AjouterEcritures(ExternalContextV1 context, Guid entrepriseId, List<EcritureComptableV1> ecrituresComptable);
    }
}
