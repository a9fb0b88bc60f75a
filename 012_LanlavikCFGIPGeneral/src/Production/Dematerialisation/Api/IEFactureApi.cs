/*
 * Declares asynchronous operations whose outcomes come wrapped in BusinessResult: authorization
 * and token refresh, a staged upload (initialize, send, finalize or abort), job lookup, directory
 * entries and subscription information. Every call except Authorize takes a token string, and the
 * upload steps after initialization each take a transferId string.
 */
using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture;
using EFactureFile = Lanlavik.EInvoicing.Entities.EFacture.EFactureFile;
using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.Api
{
    public interface IEFactureApi
    {
        Task<BusinessResult<string>> Authorize(String login, String password, String apiKey);

        Task<BusinessResult<string>> RefreshToken(string token);

        Task<BusinessResult<string>> InitializeUpload(List<EFactureFile> files, string solutionName, string solutionReference, string countryCode, string identifierType, string token);

        /// <summary>
        /// Files arrive as raw byte arrays keyed by string, unlike the EFactureFile list given to
        /// InitializeUpload.
        /// </summary>
        Task<BusinessResult<bool>> Upload(Dictionary<string, byte[]> files, string transferId, string token);

        Task<BusinessResult<string>> FinalizeUpload(string transferId, string token);

        Task<BusinessResult<bool>> AbortUpload(string transferId, string token);

        Task<BusinessResult<JobInformation>> GetJobInformation(string jobId, string token);

        Task<BusinessResult<DirectoryEntry>> GetDirectoryEntry(string token, string subscriptionId, DirectoryEntry directoryEntry, DirectoryEntryIdentifier identifier);

        Task<BusinessResult<string>> AddDirectoryEntry(string token, string subscriptionId, DirectoryEntry directoryEntry);
        /// <summary>
        /// Yields a plain BusinessResult with no value, whereas AddDirectoryEntry yields a string.
        /// </summary>
        Task<BusinessResult> UpdateDirectoryEntry(string token, string subscriptionId, DirectoryEntry directoryEntry, string entryId);

        /// <summary>
        /// The subscription id is a Guid here but a string in the directory-entry methods.
        /// </summary>
        Task<BusinessResult<SubscriptionInformation>> GetSubscriptionInfo(string token, Guid subscriptionId);
    }
}
