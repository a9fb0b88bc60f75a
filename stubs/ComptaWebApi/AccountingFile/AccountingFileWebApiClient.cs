// Stand-in for the accounting-file web API client (Lanlavik.Compta.AccountingFile.WebAPI.Client), an
// outside library that no package registry serves: the calls to the accounting-file API (periods
// and account number length), sent as JSON to the address of its settings.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Lanlavik.Compta.AccountingFile.WebAPI.Client.Settings;
using Lanlavik.Compta.AccountingFile.WebAPI.Domain.Requests.V1;
using Lanlavik.Compta.Framework.Concepts.Logging;
using Lanlavik.Compta.Framework.Domain.ObjectValues;
using Lanlavik.Compta.Framework.WebAPI.Client;

namespace Lanlavik.Compta.AccountingFile.WebAPI.Client.Services
{
    /// <summary>
    /// Client de l'API des dossiers comptables.
    /// </summary>
    public class AccountingFileWebApiClient : WebApiClientBase, IAccountingFileWebApiClient
    {
        public AccountingFileWebApiClient(AccountingFileWebApiClientSettings settings, ILoggerService logger)
            : base(settings, logger)
        {
        }

        public Task<Guid?> GetAccountingPeriodIdByDatesAsync(GetAccountingPeriodIdByDatesRequest request)
        {
            string chemin = AvecParametres("accounting-files/" + request.AccountingFileId.ToString("D") + "/accounting-periods/id",
                new Dictionary<string, string> { { "startDate", request.StartDate }, { "endDate", request.EndDate } });
            return SendAsync<Guid?>(HttpMethod.Get, chemin, null);
        }

        public async Task<Tuple<TaskResult, Guid>> PutAccountingPeriodDatesAsync(Guid accountingPeriodId, PutAccountingPeriodDatesRequest request)
        {
            TaskResult result = await SendForResultAsync(HttpMethod.Put, "accounting-periods/" + accountingPeriodId.ToString("D") + "/dates", request).ConfigureAwait(false);
            return Tuple.Create(result, accountingPeriodId);
        }

        public Task<TaskResult> PutAccountNumberLengthAsync(PutAccountNumberLengthRequest request)
        {
            return SendForResultAsync(HttpMethod.Put, "accounting-files/account-number-length", request);
        }
    }
}
