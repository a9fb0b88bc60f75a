using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.ServiceModel;
using System.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Service pour la synchro des interfaces paramètrables
    /// </summary>
    [ServiceContract()]
    [StandardFaults()]
    public interface IInterfaceParamStreamingService : IServiceBase
    {
        /// <summary>
        /// Service pour réceptioner les données des interfaces paramètrables
        /// </summary>
        /// <param name="modifparametre">Parametres du service</param>
        /// <returns>Un objet métier de type IntegrationModifCollaboratifResponse</returns>
        [OperationContract]
        IntegrationModifCollaboratifResponse ReceptionnerListeInterfaceParametrableSurCollaboratif(ModifCollaboratifStreamParameters modifparametre);
    }
}
