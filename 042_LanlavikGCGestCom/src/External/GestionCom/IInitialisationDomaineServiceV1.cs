using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.External.GestionCom
{
    /// <summary>
    /// Contrat du service d'initialisation du domaine de la gestion commerciale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IInitialisationDomaineServiceV1 : IServiceBase
    {
        /// <summary>
        /// Initialise le domaine de la gestion commerciale pour le dossier, en contexte FAH.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 InitialiserDomaineEnContexteFAH(ExternalContextV1 context, InitialisationDomaineParamsV1 parametres, Lanlavik.GC.External.Common.DossierCOV1 dossier);
    }
}
