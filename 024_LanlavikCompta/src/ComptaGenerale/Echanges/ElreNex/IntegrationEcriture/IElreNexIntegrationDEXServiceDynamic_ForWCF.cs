/*
 * Declares a WCF request-reply contract, exposed as IElreNexIntegrationDEXService, whose single
 * operation integrates the entries of a DEX file into a given dossier.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
   /// <summary>Contrats du service d'intégration des écritures d'un DEX ElreNex</summary>
   [System.ServiceModel.ServiceContractAttribute(Name = "IElreNexIntegrationDEXService")]
   [Lanlavik.ServiceModel.StandardFaultsAttribute]
   public interface IElreNexIntegrationDEXServiceDynamic_ForWCF
   {
      /// <summary>
      /// The file is passed as a path string rather than as its content, and
      /// idTraitementTransaction is a Guid supplied by the caller.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture.ElreNexRetourIntegrationDEX> IntegrerFichierDEX(System.Guid idTraitementTransaction, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, string cheminFichierDex);
   }
}
