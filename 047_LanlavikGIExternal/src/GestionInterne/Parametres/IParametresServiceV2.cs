/*
 * Defines the second version of the parameters service contract, which exposes only the
 * notification read and returns the ParametresNotificationV2 shape.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    /// <summary>
    /// Contrat du service ParametresServiceV2.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametresServiceV2 : IServiceBase
    {
        /// <summary>
        /// Returns the same payload type as LireParametresNotificationsV2 in the first version.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV2> LireParametresNotifications(global::Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);
    }
}
