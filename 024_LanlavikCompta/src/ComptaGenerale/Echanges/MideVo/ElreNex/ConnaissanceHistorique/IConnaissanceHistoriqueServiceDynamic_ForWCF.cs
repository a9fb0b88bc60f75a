/*
 * Declares a request-reply WCF contract whose four operations each wrap their result in
 * BusinessResult<T>. The published contract name is the Name given on ServiceContract, not the C#
 * interface name, so the service side matches on that string.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
   /// <summary>Contrats du service de connaissance historique pour ElreNex</summary>
   [System.ServiceModel.ServiceContractAttribute(Name = "IConnaissanceHistoriqueService")]
   [Lanlavik.ServiceModel.StandardFaultsAttribute]
   public interface IConnaissanceHistoriqueServiceDynamic_ForWCF
   {
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<string> CompleterParametrageAvecEtatPublicationEtPreference(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique.ElreNexPublicationParamConnaissanceHistorique parametres);
      /// <summary>
      /// Tuple element names such as etat and causeErreur exist only at compile time. Renaming them
      /// in C# does not change what is sent on the wire.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations.EtatSynchroHistoriqueVersAmi etat, string causeErreur)> TraiterPublicationSelonEtat(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique.ElreNexPublicationParamConnaissanceHistorique parametres);
      /// <summary>
      /// The EnvoyerConnaissanceDto returned here is the same type that Envoyer accepts, so a
      /// caller can pass the extracted data straight to Envoyer.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique.EnvoyerConnaissanceDto> ExtraireDonnees(System.Guid dossierId);
      /// <summary>
      /// Takes the DTO built by ExtraireDonnees and returns a string wrapped in a BusinessResult,
      /// so a failure can be reported without an exception.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<string> Envoyer(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique.EnvoyerConnaissanceDto envoyerConnaissanceDto);
   }
}
