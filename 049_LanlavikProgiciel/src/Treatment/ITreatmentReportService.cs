using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Treatment
{
    /// <summary>
    /// Service des rapports de traitement : les rapports voyagent en flux, lus et écrits sous la
    /// forme d'un <see cref="TreatmentReportResponse"/> sérialisé.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITreatmentReportService : IServiceBase
    {
        /// <summary>
        /// Enregistre les rapports des paramètres.
        /// </summary>
        [OperationContract]
        StreamResponse Save(TreatmentReportParameters parameters);

        /// <summary>
        /// Charge les rapports donnés par leur identifiant et leur type.
        /// </summary>
        [OperationContract]
        StreamResponse Load(TreatmentReportParameters parameters);

        /// <summary>
        /// Charge les rapports qui répondent au filtre des paramètres.
        /// </summary>
        [OperationContract]
        StreamResponse LoadByQuery(TreatmentReportParameters parameters);

        /// <summary>
        /// Compte les rapports qui répondent au filtre des paramètres.
        /// </summary>
        [OperationContract]
        TreatmentReportCountResponse CountByQuery(TreatmentReportParameters parameters);

        /// <summary>
        /// Ajoute le commentaire des rapports donnés à celui des rapports enregistrés.
        /// </summary>
        [OperationContract]
        StreamResponse CompleteComments(TreatmentReportParameters parameters);

        /// <summary>
        /// Supprime les rapports désignés par la demande de suppression des paramètres.
        /// </summary>
        [OperationContract]
        StreamResponse DeleteTreatmentReportsByTreatmentReportIds(TreatmentReportParameters parameters);
    }
}
