/*
 * Contract for sending a list of investment grant import requests to the web platform in one
 * asynchronous call.
 */
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Subventions
{
    public interface IConnecteurSubventionsWeb
    {
        Task<BusinessResult> EnvoyerSubventionsVersWeb(List<InvestmentGrantImportRequest> investmentGrantImportList);
    }
}
