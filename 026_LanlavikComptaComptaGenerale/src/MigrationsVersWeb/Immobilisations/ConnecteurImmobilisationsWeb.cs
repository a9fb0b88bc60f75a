/*
 * Sends fixed-asset data to the fixed-assets web service and reads it back. It posts imports in
 * batches, deletes them, and reads data entries, the asset balance and the migration date through
 * the generic connector. It reads and sets the last transfer dates for entries and financial
 * statements through the typed FixedAssetsWebApiClient. Both the connector and the typed client
 * are built from one configuration provider, whose Adresse is the base URL the relative paths
 * below are appended to. Failures come back inside a BusinessResult instead of as exceptions.
 */
using Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.FixedAssets.WebAPI.Client.Services;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Result;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.MigrationVersWeb.Connecteur;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Connecteur;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Licence;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.MigrationVersWebHelper;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;

public class ConnecteurImmobilisationsWeb : IConnecteurImmobilisationsWeb
{
    /// <summary>
    /// Relative path appended directly to Adresse; it is used both to post import batches and to
    /// delete the imported assets.
    /// </summary>
    private const string urlFixeassetmport = "fixed-asset-import/";
    private const string urlFixedAsset = "fixed-assets/";
    /// <summary>
    /// Joined to Adresse with the accounting period id after a slash, as in Adresse +
    /// "data-entries/{id}/".
    /// </summary>
    private static readonly string urlDataEntries = "data-entries";
    /// <summary>
    /// Joined to Adresse as "accounting-balance/solde/{id}" when reading the fixed-asset balance.
    /// </summary>
    private static readonly string urlAccountingBalance = "accounting-balance";

    private readonly IConnecteurComptaWeb _connecteurComptaWeb;
    private readonly IFournisseurConfigHttpClientComptaWeb<Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings> _fournisseurConfigImmobilisationWeb;
    private readonly FixedAssetsWebApiClient fixedAssetsWebApiClient;
    /// <summary>
    /// Builds its own provider from the licence, then adds the tenant and JWT token before creating
    /// the connector and the typed client. The factory reads the configuration when it is called,
    /// so this order lets both clients start from a configuration that already holds the tenant and
    /// token.
    /// </summary>
    public ConnecteurImmobilisationsWeb(string token, string tenantId, Lanlavik.Progiciel.Data.Licence.InstalledLicence installedLicence)
    {
        _fournisseurConfigImmobilisationWeb = new FournisseurConfigHttpClientImmobilisationWeb(installedLicence);
        _fournisseurConfigImmobilisationWeb.Configuration.AjoutTenant(tenantId);
        _fournisseurConfigImmobilisationWeb.Configuration.AjoutAuthorizationJwt(token);
        _connecteurComptaWeb = new ConnecteurComptaWeb(_fournisseurConfigImmobilisationWeb.Configuration);
        fixedAssetsWebApiClient = HttpClientImmobilisationsWebFactory.CreerClient(_fournisseurConfigImmobilisationWeb);
    }

    /// <summary>
    /// Constructeur de connecteur de COMPTA vers immobilibilisations web
    /// </summary>
    /// <param name="token">jeton</param>
    /// <param name="tenantId">id du tenant</param>
    /// <param name="connecteurComptaWeb">connecteur compta web</param>
    /// <param name="fournisseurAdresseComptaWeb">Fournisseur d'A.P.I Web</param>
    public ConnecteurImmobilisationsWeb(string token, string tenantId, IConnecteurComptaWeb connecteurComptaWeb, IFournisseurConfigHttpClientComptaWeb<Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings> fournisseurAdresseComptaWeb)
    {
        // Uses the connector and provider passed in as they are; the typed client is built from
        // whatever configuration that provider holds at this point.
        _fournisseurConfigImmobilisationWeb = fournisseurAdresseComptaWeb;
        _connecteurComptaWeb = connecteurComptaWeb;
        fixedAssetsWebApiClient = HttpClientImmobilisationsWebFactory.CreerClient(_fournisseurConfigImmobilisationWeb);
    }

    /// <summary>
    /// Takes the service-side lot size first and falls back to the client-side one when it is 0. If
    /// both are 0 it uses 90, so the result is never 0 and the batch division below cannot divide
    /// by zero.
    /// </summary>
    private int ObtenirTailleDuLot()
    {
        var tailleLot = ParametersComptaWeb.Default.ComptaWebService.NombreImmobilisationsMigreesParLot.Value;

        if (tailleLot == 0)
        {
            tailleLot = ParametersComptaWeb.Default.ComptaWebClient.NombreImmobilisationsMigreesParLot.Value;
        }

        return tailleLot != 0
            ? tailleLot
            : 90;
    }

    /// <summary>
    /// Rounds the division up so a partial last batch still counts. For example, 200 assets with a
    /// lot size of 90 gives 200/90 ≈ 2.22, which rounds to 3 batches. An empty list gives 0
    /// batches.
    /// </summary>
    private int CalculerNombreDeLots(int totalAssets, int fixedAssetMigrationLotSize)
    {
        return (int)System.Math.Ceiling((decimal)totalAssets / fixedAssetMigrationLotSize);
    }

    /// <summary>
    /// Runs synchronously and sends one batch at a time, in list order. The same result object goes
    /// through every batch, so messages from earlier batches are kept. Sending stops after the
    /// first batch whose result is not a success. With an empty list, no call is made and the new,
    /// untouched result is returned.
    /// </summary>
    public BusinessResult EnvoyerImmobilisationsVerWebLot(List<FixedAssetImport> fixedAssetImportList)
    {
        var fixedAssetMigrationLotSize = ObtenirTailleDuLot();

        BusinessResult brRetour = new();

        var url = _fournisseurConfigImmobilisationWeb.Adresse + urlFixeassetmport;

        var totalAssets = fixedAssetImportList.Count;
        var batchesNeeded = CalculerNombreDeLots(totalAssets, fixedAssetMigrationLotSize);

        for (var i = 0; i < batchesNeeded; i++)
        {
            // With a lot size of 90 and i = 2, this skips 180 items and takes at most 90. For 200
            // assets, the last batch holds items 180 to 199, which is 20 items.
            var currentBatch = fixedAssetImportList.Skip(i * fixedAssetMigrationLotSize).Take(fixedAssetMigrationLotSize).ToList();

            // Blocks the caller until this batch's post finishes, so the next batch only starts
            // afterwards.
            brRetour = EnvoyerImmobilisationsVerWeb(url, currentBatch, brRetour).GetAwaiter().GetResult();

            if (!brRetour.IsSuccess)
            {
                return brRetour;
            }
        }

        return brRetour;
    }

    /// <summary>
    /// Serializes the batch to JSON, passes it to the shared SauvegarderJson helper under the label
    /// "immobilisations", then posts it. Both the transport result and any errors reported by the
    /// API are added to brRetour, which is the same object passed in and is returned.
    /// </summary>
    private async Task<BusinessResult> EnvoyerImmobilisationsVerWeb(string url, List<FixedAssetImport> currentBatch, BusinessResult brRetour)
    {
        var donneesJson = JsonConvert.SerializeObject(currentBatch);

        SauvegarderJson(null, donneesJson, "immobilisations");

        var brImportTravaux = await _connecteurComptaWeb.PostAsync<ResultDto>(url, donneesJson).ConfigureAwait(false);

        brRetour.Merge(brImportTravaux);

        // A successful HTTP exchange can still carry business errors inside ResultDto. Each of
        // those messages becomes an ErreurInattendue error on brRetour, and that makes the batch
        // loop stop.
        if (brImportTravaux.IsSuccess && brImportTravaux.Value != null && brImportTravaux.Value.HasError)
        {
            brImportTravaux.Value.Errors.ForEach(msg =>
            {
                brRetour.AddError(COBusinessErrorKinds.ErreurInattendue, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageErreurResultImportApi", msg.Message.Value);
            });
        }

        return brRetour;
    }

    /// <summary>
    /// Sends a DELETE to the same import path used for posting batches and returns the connector's
    /// result unchanged.
    /// </summary>
    public async Task<BusinessResult<string>> SupprimerImmobilisaitonsWeb()
    {
        return await _connecteurComptaWeb.DeleteAsync<string>(_fournisseurConfigImmobilisationWeb.Adresse + urlFixeassetmport).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns the connector's GET result as is; the period id goes into the path, followed by a
    /// trailing slash.
    /// </summary>
    public async Task<BusinessResult<IEnumerable<DataEntryDto>>> ObtenirInformationsPourGenerationEcritures(Guid accountingPeriodId)
    {
        return await _connecteurComptaWeb.GetAsync<IEnumerable<DataEntryDto>>($"{_fournisseurConfigImmobilisationWeb.Adresse}{urlDataEntries}/{accountingPeriodId}/").ConfigureAwait(false);
    }

    /// <summary>
    /// Reads the date through the typed client. The value can be null when the response holds no
    /// date. Any exception is turned into an ErreurWebTransfert error instead of being thrown.
    /// </summary>
    public async Task<BusinessResult<DateTimeOffset?>> ObtenirDateDernierTransfertEcritures(Guid accountingPeriodId)
    {
        var brRetour = new BusinessResult<DateTimeOffset?>();

        try
        {
            var parametersComptaWebObtenirDateDernierTransfertEcritures = new GetDataEntriesLastTransferDateRequest
            {
                AccountingPeriodId = accountingPeriodId
            };
            var response = await fixedAssetsWebApiClient.GetDataEntriesLastTransferDate(parametersComptaWebObtenirDateDernierTransfertEcritures);
            brRetour.Value = response.DataEntriesLastTransferDate;
        }
        catch (Exception exception)
        {
            // Walks down to the innermost exception so that the traced and returned message is the
            // root cause, not a wrapper's message.
            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
            }

            Trace.Write(exception.Message);
            brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, exception.Message);
        }

        return brRetour;
    }

    /// <summary>
    /// Sends the new date through the typed client and merges the response, converted by
    /// ToBusinessResult, into the returned result. Exceptions are unwrapped and reported the same
    /// way as in the read method.
    /// </summary>
    public async Task<BusinessResult> MettreAjourDateDernierTransfertEcritures(Guid accountingPeriodId, DateTimeOffset dateDernierTransfertEcritures)
    {
        var brRetour = new BusinessResult();

        try
        {
            var parametersComptaWebMettreAjourDateDernierTransfertEcritures = new SetDataEntriesLastTransferDateRequest
            {
                AccountingPeriodId = accountingPeriodId,
                DataEntriesLastTransferDate = dateDernierTransfertEcritures
            };
            var response = await fixedAssetsWebApiClient.SetDataEntriesLastTransferDate(parametersComptaWebMettreAjourDateDernierTransfertEcritures);

            brRetour.Merge(response.ToBusinessResult());
        }
        catch (Exception exception)
        {
            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
            }

            Trace.Write(exception.Message);
            brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, exception.Message);
        }

        return brRetour;
    }

    /// <summary>
    /// Same pattern as the data-entries date, but for the financial statements request; the date
    /// comes from FinancialStateLastTransferDate.
    /// </summary>
    public async Task<BusinessResult<DateTimeOffset?>> ObtenirDateDernierTransfertLiasse(Guid accountingPeriodId)
    {
        var brRetour = new BusinessResult<DateTimeOffset?>();

        try
        {
            var parametersComptaWebObtenirDateDernierTransfertEcritures = new GetFinancialStatesLastTransferDateRequest
            {
                AccountingPeriodId = accountingPeriodId
            };
            var response = await fixedAssetsWebApiClient.GetFinancialStatesLastTransferDate(parametersComptaWebObtenirDateDernierTransfertEcritures);
            brRetour.Value = response.FinancialStateLastTransferDate;
        }
        catch (Exception exception)
        {
            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
            }

            Trace.Write(exception.Message);
            brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, exception.Message);
        }

        return brRetour;
    }

    /// <summary>
    /// Sets the financial statements transfer date. The response and any exception are handled as
    /// in MettreAjourDateDernierTransfertEcritures.
    /// </summary>
    public async Task<BusinessResult> MettreAjourDateDernierTransfertLiasse(Guid accountingPeriodId, DateTimeOffset dateDernierTransfertLiasse)
    {
        var brRetour = new BusinessResult();

        try
        {
            var parametersComptaWebMettreAjourDateDernierTransfertEcritures = new SetFinancialStatesLastTransferDateRequest
            {
                AccountingPeriodId = accountingPeriodId,
                FinancialStatesLastTransferDate = dateDernierTransfertLiasse
            };
            var response = await fixedAssetsWebApiClient.SetFinancialStatesLastTransferDate(parametersComptaWebMettreAjourDateDernierTransfertEcritures);

            brRetour.Merge(response.ToBusinessResult());
        }
        catch (Exception exception)
        {
            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
            }

            Trace.Write(exception.Message);
            brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, exception.Message);
        }

        return brRetour;
    }

    /// <summary>
    /// Puts the typed client's financial statements data straight into Value. On an exception,
    /// Value is left unset and an ErreurWebTransfert error carrying the innermost message is added
    /// instead.
    /// </summary>
    public async Task<BusinessResult<IEnumerable<FinancialStatesData>>> ObtenirInformationsPourTransfertLiasse(Guid accountingPeriodId)
    {
        var brRetour = new BusinessResult<IEnumerable<FinancialStatesData>>();

        try
        {
            var parametersComptaWebObtenirDonneesTransfertLiasse = new FinancialStatesDatasRequest
            {
                AccountingPeriodId = accountingPeriodId
            };
            brRetour.Value = await fixedAssetsWebApiClient.GetFinancialStatesDatasBy(parametersComptaWebObtenirDonneesTransfertLiasse);
        }
        catch (Exception exception)
        {
            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
            }

            Trace.Write(exception.Message);
            brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, exception.Message);
        }

        return brRetour;
    }

    /// <summary>
    /// The API answers with a pair: a ResultDto and an amount. The transport result is merged
    /// first. When it succeeds with a value, the amount is kept and every ResultDto error is added
    /// as DonneeIncorrecte, so the result can hold an amount and errors at the same time.
    /// </summary>
    public async Task<BusinessResult<CurrencyAmountDto>> ObtenirSoldeImmobilisations(Guid accountingPeriodId)
    {
        var dtoResult = await _connecteurComptaWeb
                .GetAsync<Tuple<ResultDto, CurrencyAmountDto>>($"{_fournisseurConfigImmobilisationWeb.Adresse}{urlAccountingBalance}/solde/{accountingPeriodId}")
                .ConfigureAwait(false);

        var brResult = new BusinessResult<CurrencyAmountDto>();
        brResult.Merge(dtoResult);

        if (dtoResult.IsSuccessAndNotNull)
        {
            brResult.Value = dtoResult.Value.Item2;

            dtoResult.Value.Item1.Errors?.ForEach(e => { brResult.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, e.Message.Value); });
        }

        return brResult;
    }

    /// <summary>
    /// Passes the accounting file id as the query parameter accountingFileId. A returned
    /// DateTimeOffset.MinValue is treated as "no migration date", so Value stays null. Otherwise
    /// the offset is dropped through .DateTime, which keeps the clock time as sent.
    /// </summary>
    public async Task<BusinessResult<DateTime?>> ObtenirDateMigration(Guid accountingFileId)
    {
        var brRetour = new BusinessResult<DateTime?>();
        var queries = new Dictionary<string, string>
        {
            { "accountingFileId", accountingFileId.ToString() }
        };
        var result = await _connecteurComptaWeb.GetAsync<DateTimeOffset>(_fournisseurConfigImmobilisationWeb.Adresse + "fixed-assets/migration-date", queries).ConfigureAwait(false);
        brRetour.Merge(result);
        if (result.IsSuccess && result.Value != DateTimeOffset.MinValue)
        {
            brRetour.Value = result.Value.DateTime;
        }

        return brRetour;
    }
}
