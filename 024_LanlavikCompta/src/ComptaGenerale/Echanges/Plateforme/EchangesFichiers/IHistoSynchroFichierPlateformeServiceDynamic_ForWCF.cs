/*
 * Declares a WCF contract, published under the Name set on its attribute, that records a received
 * Fichier and checks whether that Fichier was already recorded.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
   /// <summary>
   /// Service pour l'historisation des synchronisations de fichiers
   /// </summary>
   [System.ServiceModel.ServiceContract(Name = "IHistoSynchroFichierPlateformeService")]
   [Lanlavik.ServiceModel.StandardFaults]
   public interface IHistoSynchroFichierPlateformeServiceDynamic_ForWCF
   {

      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult EnregistrerFichierRecu(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Fichier fichier);

      /// <summary>
      /// The bool is not returned bare but comes back inside a BusinessResult&lt;bool&gt;.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<bool> ExisteFichierRecu(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Fichier fichier);
   }
}
