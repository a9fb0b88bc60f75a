/*
 * WCF contract with two operations on lists of Audite: one loads the list, selected by the
 * estIndiv flag, and the other sends a list back, each answering through a BusinessResult.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
    [ServiceContract]
    [StandardFaults]
    public interface IAuditeurClientService : IServiceBase
    {
        [OperationContract]
        BusinessResult<List<Audite>> ChargerDonneesAuditeur(bool estIndiv);

        [OperationContract]
        BusinessResult EnvoyerDonneesAuditeur(List<Audite> lstAudite);
    }

}
