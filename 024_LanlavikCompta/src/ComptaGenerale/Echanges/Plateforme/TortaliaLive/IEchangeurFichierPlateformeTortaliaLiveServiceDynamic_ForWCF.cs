/*
 * Declares the WCF contract, published as IEchangeurFichierPlateformeTortaliaLiveService, for
 * receiving accounting files either from a list of tokens or for one domain id. Both receiving
 * operations return a list of ResultatInitialisationDossier inside a BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
   /// <summary>
   /// Service dédié à l'étape de réception des fichiers compta pour la plateforme
   /// </summary>
   [System.ServiceModel.ServiceContract(Name = "IEchangeurFichierPlateformeTortaliaLiveService")]
   [Lanlavik.ServiceModel.StandardFaults]
   public interface IEchangeurFichierPlateformeTortaliaLiveServiceDynamic_ForWCF
   {
      /// <summary>
      /// Recevoir des fichiers depuis Compta Live
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ResultatInitialisationDossier>> Recevoir(System.Collections.Generic.List<string> tokens);

      /// <summary>
      /// Resolves one token to an int domain id, wrapped in a BusinessResult.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<int> LireDomaineToken(string token);

      /// <summary>
      /// Takes a domain id instead of tokens and gives back the same result shape as Recevoir.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ResultatInitialisationDossier>> RecevoirDossiersPourUnDomaine(int domaineId);
   }
}
