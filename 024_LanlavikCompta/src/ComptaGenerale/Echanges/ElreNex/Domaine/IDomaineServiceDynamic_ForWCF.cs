namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
   /// <summary>Contrats du service d'échanges de domaine avec ElreNex</summary>
   [System.ServiceModel.ServiceContractAttribute(Name = "IDomaineService")]
   [Lanlavik.ServiceModel.StandardFaultsAttribute]
   public interface IDomaineServiceDynamic_ForWCF
   {
      /// <summary>
      /// Nothing comes back from the call itself. The outcome is in the BusinessResult, and the
      /// report id links the creation to a treatment report.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult CreerDomaine(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.InfosDomaine infosDomaine, System.Guid rapportId);
      /// <returns>Un objet de type BusinessResult avec un ElreNexInfosDomaine.</returns>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.InfosDomaine> ObtenirInfosDomaine();
      /// <summary>Active ou désactive le support PFD d'ElreNex.</summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult ActiverPfdDomaine(bool pfd);
   }
}
