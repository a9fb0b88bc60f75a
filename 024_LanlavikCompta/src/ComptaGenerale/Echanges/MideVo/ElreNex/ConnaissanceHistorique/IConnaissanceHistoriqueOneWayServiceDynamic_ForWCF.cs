/*
 * Declares a WCF contract with a single one-way operation. The client sends domaineId,
 * oneWayProcessId and the publication parameters, and receives no reply.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
   /// <summary>Contrats du service sans retour d'envoi de la connaissance historique vers ElreNex</summary>
   [System.ServiceModel.ServiceContractAttribute(Name = "IConnaissanceHistoriqueOneWayService")]
   [Lanlavik.ServiceModel.StandardFaultsAttribute]
   public interface IConnaissanceHistoriqueOneWayServiceDynamic_ForWCF
   {
      /// <summary>
      /// With IsOneWay the operation must return void and have no out parameters. The client
      /// returns once the message is sent, and any fault the service raises is not reported back to
      /// it.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
      void EnvoyerConnaissanceHistoriqueVersElreNex(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique.ElreNexPublicationParamConnaissanceHistorique elreNexPublicationParam);
   }
}
