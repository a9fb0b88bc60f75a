namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System.ServiceModel;

    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;

    /// <summary>
    /// Contrat du service Streaming pour les opérations sur la révision
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRevisionStreamingService : IServiceBase
    {
        /// <summary>
        /// Requête déléguée chargeant un programme de travail perio avec les branches chargées puis les commentaires, echanges questions réponses ou les echanges démandes
        /// Le contenu des commentaires échanges et question / réponses ainsi que des échanges de demandes peut avoir une fin
        /// </summary>
        /// <param name="parametreStreaming">Filtres sur la requete</param>
        /// <returns>une requête chargeant un programme de travail perio avec ses branches puis les commentaires, echanges questions réponses ou les echanges démandes</returns>
        [OperationContract]
        StreamResponse ChargerProgTrvPerio(ProgTrvPerioStreamParameters parametreStreaming);
        
        /// <summary>
        /// Charger un prgTrvPerio et les branches liées à la période envoyée en paramètre pour la consultation
        /// </summary>
        /// <param name="parametreStreaming">paramètres de chargement</param>
        /// <returns>l'objet prgTrvPerio</returns>
        [OperationContract]
        StreamResponse ChargerProgTrvPerioConsultation(ProgTrvPerioConsultationStreamParameters parametreStreaming);

        /// <summary>
        /// Charger un ProgTrvPerioBranche d'une feuille de travail sur la période envoyée en paramètre
        /// </summary>
        /// <param name="parametre">le filtre sur la requete</param>
        /// <returns>la branche chargée</returns>
        [OperationContract]
        StreamResponse ChargerProgTrvPerioBrancheFeuilTrv(ProgTrvPerioBrancheStreamParameter parametre);

        /// <summary>
        /// Enregistrer la liste des ProgTrvPerioBranche envoyé en paramètre pour la période en cours
        /// </summary>
        /// <param name="parametre">Les paramètres d'enregistrement</param>
        /// <returns>Réponse de base</returns>
        [OperationContract]
        ResponseBase EnregistrerListeProgTrvPerioBranche(StreamParameters parametre);
    }
}
