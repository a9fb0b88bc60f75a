namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;

    /// <summary>
    /// ITransfPSStreamingService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfPSStreamingService : IServiceBase
    {
        /// <summary>
        /// Envoi d'un dossier en streaming.
        /// </summary>
        /// <param name="parametresEnvoiDossierStream">paramètres sur l'envoi</param>
        /// <returns>résultat de l'envoi</returns>
        [OperationContract]
        [AnonymousAccess]
        RetourEnvoiDossierStream EnvoiDossier(ParametresEnvoiDossierStream parametresEnvoiDossierStream);

        /// <summary>
        /// Reçoit un dossier en streaming.
        /// </summary>
        /// <param name="parametersReceptionDossierStream">paramètres sur la réception du dossier en streaming</param>
        /// <returns>résultat de la réception </returns>
        [OperationContract]
        [AnonymousAccess]
        RetourReceptionDossierStream ReceptionDossier(ParametresReceptionDossierStream parametersReceptionDossierStream);

        /// <summary>
        /// Envoi d'un dossier de demandes de travaux en streaming.
        /// </summary>
        /// <param name="parametresEnvoiDmdTvxDossierStream">paramètres sur l'envoi.</param>
        /// <returns>résultat de l'envoi</returns>
        [OperationContract]
        [AnonymousAccess]
        ResponseBase EnvoiDmdTvxDossier(ParametresEnvoiDmdTvxDossier parametresEnvoiDmdTvxDossierStream);

        /// <summary>
        /// Intégration d'un dossier de demandes de travaux en streaming.
        /// </summary>
        /// <param name="parametresIntegrationDmdTvxDossierStream">paramètres sur l'intégration.</param>
        /// <returns>résultat de l'envoi</returns>
        [OperationContract]
        [AnonymousAccess]
        ResponseBase IntegrerDmdTrvDossier(ParametresIntegrationDmdTvxDossier parametresIntegrationDmdTvxDossierStream);
    }
}
