using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Interface du service métier du collaboratif pour publier les sauvegardes depuis tortaLia.
    /// </summary>
    [ServiceContract()]
    [StandardFaults()]
    public interface ISynchroSauvegardeStreamingService : IServiceBase
    {
        /// <summary>
        /// Service à appeler pour remonter une sauvegarde sur le collaboratif
        /// </summary>
        /// <param name="parametre">Paramètres du service</param>
        /// <returns>Un objet métier</returns>
        [OperationContract()]
        ResponseBase RemonterSauvegardeSurCollaboratif(PublicationCollaboratifStreamParameters parametre);

        /// <summary>
        /// Service Rest à appeler juste avec les paramètres d'en tête pour vérifier que tout est bon
        /// </summary>
        /// <param name="param">Paramètres du service</param>
        /// <returns>Résultat de traitement</returns>
        [OperationContract()]
        ResponseBase Check(ParametersBase param);
    }
}
