namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
   /// <summary>
   /// Service contenant des actions de transfert de dossiers oneway
   /// </summary>
   [System.ServiceModel.ServiceContract(Name = "ITransfPSOneWayService")]
   [Lanlavik.ServiceModel.StandardFaults]
   public interface ITransfPSOneWayServiceDynamic_ForWCF
   {
      /// <summary>
      /// Fonction de transfert : Permet de pré-intégrer un dossier, et lui transférer les coordonnées du service de transfert oneway à la fin de l'intégration
      /// </summary>
      /// <param name="codeDossier">Code du dossier à intégrer</param>
      /// <param name="identifiantTransfert">Numéro de transfert</param>
      /// <param name="typeTransfert">Identifiant du type d'ouverture (création ou nouveau)</param>
      [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
      [Lanlavik.ServiceModel.AnonymousAccess]
      void IntegreDossier(string codeDossier, string identifiantTransfert, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert typeTransfert);

      /// <summary>
      /// Fonction de transfert : Permet le transfert d'un dossier, et lui transférer les coordonnées du service de transfert oneway à la fin de l'intégration
      /// </summary>
      /// <param name="codeDossier">Code du dossier à intégrer</param>
      /// <param name="identifiantTransfert">Numéro de transfert</param>
      /// <param name="typeTransfert">Identifiant du type d'ouverture (création ou nouveau)</param>
      [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
      [Lanlavik.ServiceModel.AnonymousAccess]
      void PrepareDossier(string codeDossier, string identifiantTransfert, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert typeTransfert);
   }
}
