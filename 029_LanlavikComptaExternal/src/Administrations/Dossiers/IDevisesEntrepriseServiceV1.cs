using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Dossiers
{
    /// <summary>
    /// Service externe d'accès aux devises entreprise
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDevisesEntrepriseServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge les devises de l'entreprise donnée, ou à défaut de l'entreprise du dossier
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<DeviseEntrepriseV1>> ChargerListeDevisesEntreprise(ExternalContextV1 context, DeviseParamV1 param);

        /// <summary>
        /// Charge la devise de travail du dossier choisi
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<DeviseV1> ChargerDeviseDeTravail(ExternalContextV1 context);
    }
}
