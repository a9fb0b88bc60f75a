using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.Supervision
{
    /// <summary>
    /// Contrat du service SupervisionServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ISupervisionServiceV1 : IServiceBase
    {
        /// <summary>
        /// Permet de récupérer les versions des services exposés par GI
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Version> ObtenirVersionServicesGI();
    }
}
