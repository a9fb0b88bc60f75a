/*
 * Declares the WCF contract, published as ITableauBordMigrationService, that runs a dashboard
 * migration driven by a CriteresMigrationTableauBord.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
   /// <summary>
   /// Migration des tableaux de bord
   /// </summary>
   [System.ServiceModel.ServiceContract(Name = "ITableauBordMigrationService")]
   [Lanlavik.ServiceModel.StandardFaults]
   public interface ITableauBordMigrationServiceDynamic_ForWCF
   {

      /// <summary>
      /// The outcome comes back as a TreatmentReport wrapped in a BusinessResult.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> TraiterMigrationTableauBord(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.CriteresMigrationTableauBord criteresMigration);
   }
}
