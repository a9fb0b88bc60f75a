namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
   [System.ServiceModel.ServiceContract(Name = "ITransfPSMiseAJourStreamingService")]
   [Lanlavik.ServiceModel.StandardFaults]
   public interface ITransfPSMiseAJourStreamingServiceDynamic_ForWCF
   {
      /// <summary>
      /// Permet de recevoir un fichier stream
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      RetourReceptionMiseAJourStream ReceptionMiseAJour(ParametresReceptionMiseAJourStream paramReceptMiseAJour);

      /// <summary>
      /// Permet de préparer le lieu où on va stocker le fichier en stream
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      RetourStockageMiseAJourStream StockageMiseAJour(ParametresStockageMiseAJourStream paramStockMiseAJour);

      /// <summary>
      /// Permet d'envoyer le fichier stream
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      RetourEnvoiMiseAJourStreaming EnvoiMiseAJour(ParametresEnvoiMiseAJourStreaming parametresEnvoiMiseAJour);

      /// <summary>
      /// Permet de supprimer physiquement le fichier du cache du serveur
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      void SupprimerPhysiquementMiseAJour(string idMiseAJour, string nomFichierMiseAJour, string cheminRelatif);
   }
}
