/*
 * Exposes one operation that migrates dashboards according to CriteresMigrationTableauBord and
 * reports the outcome as a TreatmentReport inside a BusinessResult.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using System.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
    [ServiceContract]
    [StandardFaults]
    public interface ITableauBordMigrationService : IServiceBase
    {
        [OperationContract]
        BusinessResult<TreatmentReport> TraiterMigrationTableauBord(CriteresMigrationTableauBord criteresMigration);
    }
}
