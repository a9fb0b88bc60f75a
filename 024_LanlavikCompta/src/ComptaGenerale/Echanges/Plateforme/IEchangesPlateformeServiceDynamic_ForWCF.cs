/*
 * Declares the WCF contract, published as IEchangesPlateformeService, for exchanges with the
 * platform: operations of a DossierPlateforme within a domain, loading dossiers by code or by ids,
 * listing Fichier entries, and opening communication. Every operation answers with a
 * BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
   /// <summary>
   /// Service lié aux échanges avec la plateforme
   /// </summary>
   [System.ServiceModel.ServiceContract(Name = "IEchangesPlateformeService")]
   [Lanlavik.ServiceModel.StandardFaults]
   public interface IEchangesPlateformeServiceDynamic_ForWCF
   {

      /// <summary>
      /// Both dates are nullable, so either bound of the range can be sent as null. The result
      /// carries a StreamReader, not parsed data.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.IO.StreamReader> ObtenirListeOperation(int domaineId, DossierPlateforme dossier, System.Nullable<System.DateTime> dateDebut, System.Nullable<System.DateTime> dateFin);

      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult SupprimerListeOperation(int domaineId, DossierPlateforme dossier, System.Guid echangeId, string statut);

      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<DossierPlateforme> ChargerDossierPlateforme(string codeDossier);

      /// <summary>
      /// Looks dossiers up by a list of Guid ids, whereas ChargerDossierPlateforme takes a single
      /// string code.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DossierPlateforme>> ChargerListeDossierPlateforme(System.Collections.Generic.List<System.Guid> idsDossiers);

      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Fichier>> ListerFichiersEtalon(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages.ParamListeFichierEtalon param);

      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult InitialiserCommunication();
   }
}
