/*
 * Sends investment grants to the fixed-assets web service. Either constructor prepares a
 * fixed-assets configuration provider and creates the typed client from it.
 * EnvoyerSubventionsVersWeb wraps the list in one import request and saves its JSON through the
 * migration helper under the name subventions. It then runs the import synchronously and converts
 * its outcome into a BusinessResult, which is also used to report any thrown exception.
 */
using Lanlavik.Compta.FixedAssets.WebAPI.Client.Exceptions;
using Lanlavik.Compta.FixedAssets.WebAPI.Client.Services;
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Connecteur;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Licence;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Subventions
{
    /// <summary>
    /// Connecteur permettant d'interroger du service immobilisation web
    /// </summary>
    public class ConnecteurSubventionsWeb : IConnecteurSubventionsWeb
    {
        readonly IFournisseurConfigHttpClientComptaWeb<Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings> _fournisseurConfigImmobilisationWeb;
        readonly FixedAssetsWebApiClient fixedAssetsWebApiClient;

        public ConnecteurSubventionsWeb(string token, string tenantId, InstalledLicence installedLicence)
        {
            // Tenant and token go into the configuration before the client is created, since the
            // factory reads the configuration at that point.
            _fournisseurConfigImmobilisationWeb = new FournisseurConfigHttpClientImmobilisationWeb(installedLicence);
            _fournisseurConfigImmobilisationWeb.Configuration.AjoutTenant(tenantId);
            _fournisseurConfigImmobilisationWeb.Configuration.AjoutAuthorizationJwt(token);

            this.fixedAssetsWebApiClient = HttpClientImmobilisationsWebFactory.CreerClient(_fournisseurConfigImmobilisationWeb);
        }

        public ConnecteurSubventionsWeb(IFournisseurConfigHttpClientComptaWeb<Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings> fournisseurAdresseComptaWeb)
        {
            _fournisseurConfigImmobilisationWeb = fournisseurAdresseComptaWeb;

            this.fixedAssetsWebApiClient = HttpClientImmobilisationsWebFactory.CreerClient(_fournisseurConfigImmobilisationWeb);
        }

        /// <summary>
        /// Envoie les subventions sur le cloud
        /// </summary>
        /// <param name="investmentGrantImportList"></param>
        /// <returns></returns>
        public async Task<BusinessResult> EnvoyerSubventionsVersWeb(List<InvestmentGrantImportRequest> investmentGrantImportList)
        {
            BusinessResult brRetour = new BusinessResult();

            try
            {
                var request = new SetImportInvestmentGrantRequest()
                {
                    InvestmentGrantImportList = investmentGrantImportList
                };

                var jsonSetGestion = JsonConvert.SerializeObject(request);
                // The JSON is saved before the call, so a copy exists even when the import fails
                // afterwards.
                MigrationVersWebHelper.SauvegarderJson(null, jsonSetGestion, "subventions");

                // The import runs on a thread-pool task, and the caller blocks until it ends.
                // Task.Run keeps the awaited continuation off the caller's synchronization
                // context. GetAwaiter().GetResult() rethrows the task's exception itself, not
                // wrapped in an AggregateException, and the catch below receives it.
                Task.Run(async () =>
                {
                    Lanlavik.Compta.Framework.Domain.ObjectValues.TaskResult importInvestmentGrant = await fixedAssetsWebApiClient.SetImportInvestmentGrant(request);
                    brRetour.Merge(importInvestmentGrant.ToBusinessResult());
                }).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                // Walks down to the innermost exception, so that the trace and the transfer error
                // show the root message, for example a socket error wrapped in an HTTP request
                // exception.
                while (ex.InnerException != null)
                    ex = ex.InnerException;
                Trace.Write(ex.Message, TraceLevel.Error);
                brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, ex.Message);
            }
            return brRetour;
        }
    }
}
