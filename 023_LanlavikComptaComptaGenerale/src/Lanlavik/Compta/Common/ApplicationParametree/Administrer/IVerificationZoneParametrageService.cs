using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Same operation and signature as
    /// IVerificationParametresEcranService.VerifierZoneParametragePourEcran, but this contract also
    /// inherits IServiceBase. The returned string is a message describing the problem found, if
    /// any.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IVerificationZoneParametrageService : IServiceBase
    {
        /// <summary>
        /// Vérifier si le paramétrage en entrée correspond aux normes requises pour l'écran indiqué
        /// </summary>
        /// <param name="ecranId">Identifiant de l'écran à vérifier</param>
        /// <param name="zoneParametrage">Paramétrage du champ à vérifier</param>
        /// <returns>Un message en cas de problème</returns>
        [OperationContract]
        BusinessResult<string> VerifierZoneParametragePourEcran(Guid ecranId, string zoneParametrage, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);
    }
}
