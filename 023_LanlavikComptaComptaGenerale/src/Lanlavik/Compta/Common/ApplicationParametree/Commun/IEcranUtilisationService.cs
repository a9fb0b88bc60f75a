/*
 * Declares the WCF contract that reads a screen description in three forms: EcranInformation,
 * EcranDev and EcranTravailUtilisation. Each is returned in a BusinessResult and looked up with a
 * version perimeter and a test-version flag.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contrat du service IEcranUtilisationService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEcranUtilisationService : IServiceBase
    {
        /// <summary>
        /// This is the only read here that also takes a nullable versionId and the
        /// estPourAdministration flag on top of the perimeter ids.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EcranInformation> ObtenirEcranInformation(System.Guid ecranInformationId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, bool estPourAdministration, bool utiliserVersionTest);

        /// <summary>
        /// Takes no list of perimeter ids, unlike the other two reads.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EcranDev> ObtenirEcranDev(System.Guid ecranId, System.Guid perimetreVersionId, bool utiliserVersionTest);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EcranTravailUtilisation> ObtenirEcranTravail(System.Guid ecranId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, bool utiliserVersionTest);
    }
}
