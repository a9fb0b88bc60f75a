using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Interface des services liés aux échéances
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEcheancePieceService : IServiceBase
    {
        /// <summary>
        /// Permet de retourner une liste d'échéances depuis une liste d'identifiantn
        /// </summary>
        /// <param name="listeIds"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<EcheancePiece>> LireEcheancesPieceParIds(List<Guid> listeIds);

        /// <summary>
        /// Permet de controler la cohérence d'un ensemble d'échéances
        /// </summary>
        /// <param name="listeIds"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<EcheanceErreur>> ControlerEcheances(List<Guid> listeIds);
    }
}
