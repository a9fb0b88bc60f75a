/*
 * Declares a WCF contract, exposed as IElreNexOneWayService, whose two operations send a domain's
 * configuration to ElreNex without waiting for a reply.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
   /// <summary>Contrats du service one way.</summary>
   [System.ServiceModel.ServiceContractAttribute(Name = "IElreNexOneWayService")]
   [Lanlavik.ServiceModel.StandardFaultsAttribute]
   public interface IElreNexOneWayServiceDynamic_ForWCF
   {
      /// <summary>
      /// IsOneWay means the operation returns nothing to the caller, so no result or fault from its
      /// processing comes back; oneWayProcessId is a caller-supplied Guid for the run.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
      void EnvoyerParametrageDossierVersElreNex(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam);
      /// <summary>
      /// Same one-way shape and parameters as the dossier operation above, for the etalon
      /// configuration.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
      void EnvoyerParametrageEtalonVersElreNex(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam);
   }
}
