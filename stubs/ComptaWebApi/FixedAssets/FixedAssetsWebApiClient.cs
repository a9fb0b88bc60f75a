// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Client), an outside
// library that no package registry serves: the calls that the accounting makes to the fixed-asset
// API (transfer dates of the entries and of the financial statements, financial statement data,
// import of the subsidies), sent as JSON to the address of its settings.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues;
using Lanlavik.Compta.FixedAssets.WebAPI.Client.Exceptions;
using Lanlavik.Compta.FixedAssets.WebAPI.Client.Settings;
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1;
using Lanlavik.Compta.Framework.Concepts.Logging;
using Lanlavik.Compta.Framework.Domain.ObjectValues;
using Lanlavik.Compta.Framework.WebAPI.Client;

namespace Lanlavik.Compta.FixedAssets.WebAPI.Client.Services
{
    /// <summary>
    /// Client de l'API des immobilisations.
    /// </summary>
    public class FixedAssetsWebApiClient : WebApiClientBase
    {
        public FixedAssetsWebApiClient(FixedAssetsWebApiClientSettings settings)
            : this(settings, null)
        {
        }

        public FixedAssetsWebApiClient(FixedAssetsWebApiClientSettings settings, ILoggerService logger)
            : base(settings, logger)
        {
        }

        /// <summary>
        /// Date du dernier transfert des écritures de l'exercice.
        /// </summary>
        public Task<DataEntriesLastTransferDateResponse> GetDataEntriesLastTransferDate(GetDataEntriesLastTransferDateRequest request)
        {
            return SendAsync<DataEntriesLastTransferDateResponse>(HttpMethod.Get, CheminExercice(request.AccountingPeriodId, "data-entries/last-transfer-date"), null);
        }

        /// <summary>
        /// Enregistre la date du dernier transfert des écritures de l'exercice.
        /// </summary>
        public Task<TaskResult> SetDataEntriesLastTransferDate(SetDataEntriesLastTransferDateRequest request)
        {
            return SendForResultAsync(HttpMethod.Put, CheminExercice(request.AccountingPeriodId, "data-entries/last-transfer-date"), request);
        }

        /// <summary>
        /// Date du dernier transfert de la liasse de l'exercice.
        /// </summary>
        public Task<FinancialStatesLastTransferDateResponse> GetFinancialStatesLastTransferDate(GetFinancialStatesLastTransferDateRequest request)
        {
            return SendAsync<FinancialStatesLastTransferDateResponse>(HttpMethod.Get, CheminExercice(request.AccountingPeriodId, "financial-states/last-transfer-date"), null);
        }

        /// <summary>
        /// Enregistre la date du dernier transfert de la liasse de l'exercice.
        /// </summary>
        public Task<TaskResult> SetFinancialStatesLastTransferDate(SetFinancialStatesLastTransferDateRequest request)
        {
            return SendForResultAsync(HttpMethod.Put, CheminExercice(request.AccountingPeriodId, "financial-states/last-transfer-date"), request);
        }

        /// <summary>
        /// Données de liasse des immobilisations de l'exercice.
        /// </summary>
        public async Task<IEnumerable<FinancialStatesData>> GetFinancialStatesDatasBy(FinancialStatesDatasRequest request)
        {
            return await SendAsync<List<FinancialStatesData>>(HttpMethod.Get, CheminExercice(request.AccountingPeriodId, "financial-states"), null).ConfigureAwait(false)
                ?? new List<FinancialStatesData>();
        }

        /// <summary>
        /// Importe les subventions d'investissement.
        /// </summary>
        public Task<TaskResult> SetImportInvestmentGrant(SetImportInvestmentGrantRequest request)
        {
            return SendForResultAsync(HttpMethod.Post, "investment-grant-import", request);
        }

        protected override Exception CreerErreur(HttpStatusCode statut, string path, string contenu)
        {
            return new FixedAssetsWebApiClientException(statut, path, contenu);
        }

        private static string CheminExercice(Guid accountingPeriodId, string ressource)
        {
            return "accounting-periods/" + accountingPeriodId.ToString("D") + "/" + ressource;
        }
    }
}
