/*
 * Declares a WCF request-reply contract, exposed as IElreNexActivationDossierService, with two
 * operations that share one signature: Guid lists of dossiers to activate and to deactivate, a
 * login and a name, each returning an ElreNexEtatDossiersRetour.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage
{
   /// <summary>Contrats du service d'activation des dossier pour ElreNex.</summary>
   [System.ServiceModel.ServiceContractAttribute(Name = "IElreNexActivationDossierService")]
   [Lanlavik.ServiceModel.StandardFaultsAttribute]
   public interface IElreNexActivationDossierServiceDynamic_ForWCF
   {
      /// <summary>
      /// WCF takes message element names from parameter names by default, so renaming
      /// DossierAActiver or DossierADesactiver changes the contract.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage.ElreNexEtatDossiersRetour> ImporterEtatDossiers(System.Collections.Generic.List<System.Guid> DossierAActiver, System.Collections.Generic.List<System.Guid> DossierADesactiver, string login, string nom);
      /// <summary>
      /// Update variant with the same parameters and return type as the import above.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage.ElreNexEtatDossiersRetour> MettreAJourEtatDossiers(System.Collections.Generic.List<System.Guid> DossierAActiver, System.Collections.Generic.List<System.Guid> DossierADesactiver, string login, string nom);
   }
}
