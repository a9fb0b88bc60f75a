using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.AuditeurClient
{
    /// <summary>
    /// Service externe de l'auditeur client
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IAuditeurClientServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge les données d'audit des postes
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<AuditeV1>> ChargerDonneesAuditeur(ExternalContextV1 contexte, bool estIndiv);

        /// <summary>
        /// Envoie les données d'audit
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 EnvoyerDonneesAuditeur(ExternalContextV1 contexte, List<AuditeV1> lstAuditeV1);
    }
}
