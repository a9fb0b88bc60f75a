namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
   /// <summary>
   /// Contrats mettant à disposition des méthodes permettant d'échanger des entités et des objets entre cette application et ElreNex
   /// </summary>
   [System.ServiceModel.ServiceContractAttribute(Name = "IElreNexManagerService")]
   [Lanlavik.ServiceModel.StandardFaultsAttribute]
   public interface IElreNexManagerServiceDynamic_ForWCF
   {
      /// <summary>
      /// This is one-way: the caller gets no reply and no fault back. Failures during the refresh
      /// are not seen by the caller, who returns as soon as the message is sent.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
      void Actualiser(bool estDownloadEnable, Lanlavik.Progiciel.Data.Domain.AuthenticationResult authenticateResult);
   }
}
