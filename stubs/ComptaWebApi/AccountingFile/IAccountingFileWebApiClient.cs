// Stand-in for the accounting-file web API client (Lanlavik.Compta.AccountingFile.WebAPI.Client), an
// outside library that no package registry serves: the calls that the accounting makes to the
// accounting-file API.
using System;
using System.Threading.Tasks;
using Lanlavik.Compta.AccountingFile.WebAPI.Domain.Requests.V1;
using Lanlavik.Compta.Framework.Domain.ObjectValues;

namespace Lanlavik.Compta.AccountingFile.WebAPI.Client.Services
{
    /// <summary>
    /// Client de l'API des dossiers comptables.
    /// </summary>
    public interface IAccountingFileWebApiClient
    {
        /// <summary>
        /// Identifiant de l'exercice qui a ces dates, null s'il n'existe pas.
        /// </summary>
        Task<Guid?> GetAccountingPeriodIdByDatesAsync(GetAccountingPeriodIdByDatesRequest request);

        /// <summary>
        /// Modifie les dates de l'exercice ; rend le résultat et l'identifiant de l'exercice.
        /// </summary>
        Task<Tuple<TaskResult, Guid>> PutAccountingPeriodDatesAsync(Guid accountingPeriodId, PutAccountingPeriodDatesRequest request);

        /// <summary>
        /// Modifie la longueur des numéros de compte du dossier.
        /// </summary>
        Task<TaskResult> PutAccountNumberLengthAsync(PutAccountNumberLengthRequest request);
    }
}
