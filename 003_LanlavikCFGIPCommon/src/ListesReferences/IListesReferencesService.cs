using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.CFGIP.Common.ListesReferences
{
    /// <summary>
    /// Contrat du service ListesReferencesService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IListesReferencesService : IServiceBase
    {
        /// <summary>
        /// Appel du service distant : VerifierIntegrationListesRefsNecessaireParDate
        /// </summary>
        /// <param name="listeSchema">Liste des schémas à prendre en compte pour l'intégration</param>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.Boolean> VerifierIntegrationListesRefsNecessaireParDate(System.Collections.Generic.List<System.String> listeSchema);

        /// <summary>
        /// Appel du service distant : VerifierIntegrationNecessaireParNrVersionListeRef
        /// </summary>
        /// <param name="dicoSchemaParNrVersionRef">Dictionnaire contenant les schémas d'intégration et le numero de version de l'intégration</param>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<System.Boolean> VerifierIntegrationNecessaireParNrVersionListeRef(System.Collections.Generic.Dictionary<System.String, System.Int32> dicoSchemaParNrVersionRef);

        /// <summary>
        /// Appel du service distant : ForcerVerificationsPourMiseAJour
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult ForcerVerificationsPourMiseAJour();
    }
}
