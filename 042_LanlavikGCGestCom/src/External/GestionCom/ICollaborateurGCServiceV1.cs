using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.External.GestionCom
{
    /// <summary>
    /// Contrat du service des collaborateurs de la gestion commerciale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICollaborateurGCServiceV1 : IServiceBase
    {
        /// <summary>
        /// Crée le collaborateur de la gestion commerciale de l'utilisateur du contexte.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 CreerCollaborateurGC(ExternalContextV1 context);
    }
}
