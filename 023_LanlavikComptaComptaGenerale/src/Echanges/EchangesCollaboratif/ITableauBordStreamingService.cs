using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.ServiceModel;
using System.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Service pour la synchronisation des tableaux de bord
    /// </summary>
    [ServiceContract()]
    [StandardFaults()]
    public interface ITableauBordStreamingService : IServiceBase
    {
        /// <summary>
        /// Service pour réceptioner les données de tableau de bord
        /// </summary>
        /// <param name="modifparametre">Parametres du service</param>
        /// <returns>Un objet métier de type IntegrationModifCollaboratifResponse</returns>
        [OperationContract]
        IntegrationModifCollaboratifResponse ReceptionnerListeTdbSurCollaboratif(ModifCollaboratifStreamParameters modifparametre);
    }
}
