/*
 * WCF contract with one fire-and-forget call that sets a dossier's modification date; being
 * IsOneWay, it returns void and sends back no reply or fault.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    [ServiceContract]
    [StandardFaults]
    public interface IDossierOneWayService : IServiceBase
    {
        [OperationContract(IsOneWay = true)]
        void ModifierDtModifDossier(Guid dossierId, DateTime? dtModif);
    }
}
