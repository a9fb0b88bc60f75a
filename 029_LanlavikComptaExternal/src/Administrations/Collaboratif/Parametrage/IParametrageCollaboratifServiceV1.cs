using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Collaboratif.Parametrage
{
    /// <summary>
    /// Service externe d'accès aux paramètres de collaboratif
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametrageCollaboratifServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge le paramétrage collaboratif
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ParamCollaboratifV1> ChargerParametrageCollaboratif(ExternalContextV1 contexte);

        /// <summary>
        /// Teste la connexion au site collaboratif paramétré
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<bool> TesterConnexionSiteCollaboratif(ExternalContextV1 context);

        /// <summary>
        /// Indique si la base du domaine du contexte est une base collaborative
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<bool> EstBaseCollab(ExternalContextV1 context);
    }
}
