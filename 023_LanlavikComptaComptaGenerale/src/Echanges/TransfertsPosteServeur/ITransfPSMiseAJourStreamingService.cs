namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using System.ServiceModel;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// ITransfPSMiseAJourStreamingService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfPSMiseAJourStreamingService : IServiceBase
    {
        /// <summary>
        /// Reçoit une mise à jour en streaming
        /// </summary>
        /// <param name="paramReceptMiseAJour">Parametre reception mise a jour streaming </param>
        /// <returns>RetourReceptionMiseAJourStream</returns>
        [OperationContract]
        [AnonymousAccess]
        RetourReceptionMiseAJourStream ReceptionMiseAJour(ParametresReceptionMiseAJourStream paramReceptMiseAJour);

        /// <summary>
        ///  Stocker mise à jour en streaming
        /// </summary>
        /// <param name="paramStockMiseAJour">Parametres streaming mise à jour</param>
        /// <returns>Retour streaming mise à jour</returns>
        [OperationContract]
        RetourStockageMiseAJourStream StockageMiseAJour(ParametresStockageMiseAJourStream paramStockMiseAJour);

        /// <summary>
        /// Envoi d'une mise à jour en streaming
        /// </summary>
        /// <param name="parametresEnvoiMiseAJour">parametre envoi d'une mise a jour</param>
        /// <returns>Retour streaming envoi de Mises à jour</returns>
        [OperationContract]
        RetourEnvoiMiseAJourStreaming EnvoiMiseAJour(ParametresEnvoiMiseAJourStreaming parametresEnvoiMiseAJour);

        /// <summary>
        /// Suppression physique d'une mise à jour
        /// </summary>
        /// <param name="idMiseAJour">id de la mise à jour</param>
        /// <param name="nomFichierMiseAJour">nom du fichier de la mise à jour</param>
        /// <param name="cheminRelatif">chemin relatif où se trouve la mise à jour</param>
        [OperationContract]
        void SupprimerPhysiquementMiseAJour(string idMiseAJour, string nomFichierMiseAJour, string cheminRelatif);
    }
}
