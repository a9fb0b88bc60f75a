/*
 * Calls the reference-data (accounting file) web service during migration to the web. It looks up
 * cloud accounting file and period ids, posts or puts migrated reference data, sets a deletion
 * date, adds accounts, and changes period dates and account number length. Two HTTP paths sit side
 * by side: raw URL calls through the IConnecteurComptaWeb connector, built from the provider's
 * base address, and typed calls through the accounting-file web API client made by the factory
 * from the same configuration. Results are reported through BusinessResult, and the current cloud
 * file id is read from the API connect manager's context.
 */
using Lanlavik.Compta.AccountingFile.WebAPI.Domain.Requests.V1;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Authentification;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Connecteur;
using Lanlavik.Compta.ComptaGenerale.MigrationVersWeb.Connecteur;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Result;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.Dto;
using Lanlavik.Progiciel.Data.Licence;
using System.Threading.Tasks;
using Lanlavik.Data;
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    /// <summary>
    /// Connecteur permettant d'interroger le service du référentiel
    /// </summary>
    public class ConnecteurReferentielWeb : IConnecteurReferentielWeb
    {
        /// <summary>
        /// Path appended to the provider address; its trailing slash lets ObtenirAccountingFileId
        /// append "{domaineId}-{codeDossier}/id" directly.
        /// </summary>
        const string urlAccoutingFileLegacy = "accounting-files/legacy/";
        readonly IConnecteurComptaWeb _connecteurComptaWeb;
        readonly IFournisseurConfigHttpClientComptaWeb<Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings> _fournisseurAdresseReferentielWeb;
        readonly IApiConnectManager _apiConnectManager;
        readonly Lanlavik.Compta.AccountingFile.WebAPI.Client.Services.IAccountingFileWebApiClient _accountingFileWebApiClient;

        /// <summary>
        /// Builds its own provider from the licence and adds the JWT token and, when the context
        /// already holds an accounting file id, that id as tenant. Only then are the connector and
        /// the typed client created, because both read the configuration at creation, so headers
        /// added later would not be guaranteed to reach them.
        /// </summary>
        public ConnecteurReferentielWeb(IApiConnectManager apiConnectManager, InstalledLicence license)
        {
            this._fournisseurAdresseReferentielWeb = new FournisseurConfigHttpClientReferentielWeb(license);
            this._fournisseurAdresseReferentielWeb.Configuration.AjoutAuthorizationJwt(apiConnectManager.AuthToken);            
            if (apiConnectManager.Context()?.AccountingFileId.HasValue == true)
            {
                this._fournisseurAdresseReferentielWeb.Configuration.AjoutTenant(apiConnectManager.Context().AccountingFileId.ToString());
            }                
            this._connecteurComptaWeb = new ConnecteurComptaWeb(this._fournisseurAdresseReferentielWeb.Configuration);
            this._apiConnectManager = apiConnectManager;
            this._accountingFileWebApiClient = HttpClientReferentielWebFactory.CreerClient(this._fournisseurAdresseReferentielWeb);
        }

        /// <summary>
        /// Uses a provider and connector supplied by the caller instead of building them from a
        /// licence and token.
        /// </summary>
        public ConnecteurReferentielWeb(IFournisseurConfigHttpClientComptaWeb<Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings> fournisseurAdresseComptaWeb, IConnecteurComptaWeb connecteurComptaWeb, IApiConnectManager apiConnectManager)
        {
            this._fournisseurAdresseReferentielWeb = fournisseurAdresseComptaWeb;
            this._connecteurComptaWeb = connecteurComptaWeb;
            this._apiConnectManager = apiConnectManager;
        }

        /// <summary>
        /// Récupériation de l'accountingfileId (nouvelle API depuis 20.30.02c)
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="codeDossier"></param>
        /// <returns></returns>
        public async Task<BusinessResult<Guid?>> ObtenirAccountingFileId(int domaineId, string codeDossier)
        {
            BusinessResult<Guid?> brRetour = new BusinessResult<Guid?>();

            // For domain 12 and file code "ABC", the address gets
            // accounting-files/legacy/12-ABC/id appended.
            string url = $"{_fournisseurAdresseReferentielWeb.Adresse}{urlAccoutingFileLegacy}{domaineId}-{codeDossier}/id";
            BusinessResult<Guid?> bResult = await _connecteurComptaWeb.GetAsyncContentOrNot<Guid?>(url).ConfigureAwait(false);
            brRetour.MergeAll(bResult);
            return brRetour;
        }

        public async Task<BusinessResult<Guid?>> ObtenirAccountingPeriodId(DateTime dateDebutExercice, DateTime dateFinExercice)
        {
            BusinessResult<Guid?> brRetour = new BusinessResult<Guid?>();
            // Dates are formatted as invariant yyyy-MM-dd strings, so the time of day is dropped
            // and the user's culture has no effect. The accounting file id is read through .Value,
            // so the context must already hold that id.
            var obj = new GetAccountingPeriodIdByDatesRequest()
            {
                AccountingFileId = _apiConnectManager.Context().AccountingFileId.Value,
                StartDate = dateDebutExercice.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                EndDate = dateFinExercice.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
            };

            brRetour.Value = await _accountingFileWebApiClient.GetAccountingPeriodIdByDatesAsync(obj);

            return brRetour;
        }

        /// <summary>
        /// Méthode permettant de migrer le référentiel
        /// </summary>
        /// <param name="contentReferentiel">contenu du référentiel. Le dossier dans le json de migration</param>
        /// <param name="miseAjour">Détermine si se serai une mise à jour ou non. S'il faut refaire un POST ou PUT pour canonis.</param>
        /// <param name="dossierId">Id du dossier local</param>
        /// <param name="majRelationDossierLocalEtCloud">Methode permettant de mettre à jour la relation local-cloud</param>
        /// <returns>Business result</returns>
        public async Task<BusinessResult> MigrerReferentielImmobilisation(string contentReferentiel, bool miseAjour, Guid dossierId, Func<Guid, Guid, BusinessResult> majRelationDossierLocalEtCloud)
        {
            // Base import address; an update appends the cloud file id, giving
            // imports/legacy/domain/{id}.
            string url = this._fournisseurAdresseReferentielWeb.Adresse + "imports/legacy/domain";
            BusinessResult brRetour = new BusinessResult();
            // An empty payload records a required-data error, and the IsSuccess check below then
            // skips every HTTP call.
            if (contentReferentiel.IsNullOrEmpty())
            {
                brRetour.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "Le contentReferentiel json ne peut pas être vide");
            }
            if (brRetour.IsSuccess)
            {
                // Starts successful with no value, so IsSuccessAndNotNull stays false unless a
                // request returns an id.
                BusinessResult<Guid?> resultMigration = new BusinessResult<Guid?>() { Value = null };
                // An update sends a PUT to the existing cloud file and needs its id from the
                // context. Without that id, an error keyed by a resource string is recorded and no
                // request is sent. A first migration sends a POST to the base address.
                if (miseAjour)
                {
                    if (this._apiConnectManager.Context()?.AccountingFileId.HasValue == true)
                    {
                        url = $"{url}/{this._apiConnectManager.Context().AccountingFileId}";
                        resultMigration = await this._connecteurComptaWeb.PutAsync<Guid?>(url, contentReferentiel).ConfigureAwait(false);
                    }
                    else
                    {
                        resultMigration.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "MigrationsVersWeb.MigrationReferentielVersWeb.ErreurAccountingFileIdNonPresent");
                    }
                }
                else
                {
                    resultMigration = await this._connecteurComptaWeb.PostAsync<Guid?>(url, contentReferentiel).ConfigureAwait(false);
                }
                brRetour.Merge(resultMigration);

                // Only when the service returned an id is the local-to-cloud link stored through
                // the caller's callback, with the local folder id first and the cloud id second.
                // When the manager supports authentication, it is then synced to the new id.
                // Errors from the callback are merged into the result but do not prevent the sync.
                if (resultMigration.IsSuccessAndNotNull)
                {
                    brRetour.Merge(majRelationDossierLocalEtCloud(dossierId, resultMigration.Value.Value));
                    if (this._apiConnectManager is IAuthenticationApiConnectManager authMng)
                    {
                        await authMng.Sync(resultMigration.Value.Value);
                    }
                }
            }
            return brRetour;
        }

        /// <summary>
        /// Permet de définir la date de suppression du dossier dans le cloud
        /// </summary>
        /// <param name="accountingFileId"></param>
        /// <returns></returns>
        public async Task<BusinessResult> DefinirDateSuppressionDossier(Guid accountingFileId)
        {
            string url = $"{this._fournisseurAdresseReferentielWeb.Adresse}accounting-files/{accountingFileId}/delete-date";
            BusinessResult brRetour = new BusinessResult();
            // The cloud file is set to be deleted thirty days after the moment of the call,
            // computed in UTC.
            var content = new DeleteDateDto() { DeleteDateProvider = DateTimeOffset.UtcNow.AddDays(30) };

            BusinessResult<ResultDto> bResult = await this._connecteurComptaWeb.PutAsync<ResultDto>(url, JsonConvert.SerializeObject(content)).ConfigureAwait(false);
            brRetour.Merge(bResult);
            // A successful HTTP call can still carry service errors in the ResultDto body. Each
            // one becomes its own unexpected-error entry, with the resource key and the service
            // message as its argument.
            if (bResult.IsSuccess && bResult.Value != null && bResult.Value.HasError)
            {
                bResult.Value.Errors.ForEach(msg => brRetour.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.ErreurInattendue, "MigrationsVersWeb.MigrationReferentielVersWeb.ErreurDateSuppressionDossier", msg.Message.Value));
            }
            return brRetour;
        }

        /// <summary>
        /// Permet de Ajouter un compte via un dossier et crée un lien vers l'existing accounting period
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <param name="libelleCompte"></param>
        /// <returns></returns>
        public async Task<BusinessResult> AjouterCompteEtLienExerciceActif(string numeroCompte, string libelleCompte)
        {
            string url = $"{this._fournisseurAdresseReferentielWeb.Adresse}accounts/legacy/account-accounting-period";
            BusinessResult brRetour = new BusinessResult();
            // Only the number and label are sent, serialized to JSON through the raw connector.
            var content = new AccountDto() { AccountNumber = numeroCompte, Label = libelleCompte };
            
            //Permet d'insérer le compte et de faire un lien argument pour une future annulation de migration
            BusinessResult<ResultDto> bResult = await this._connecteurComptaWeb.PostAsync<ResultDto>(url, JsonConvert.SerializeObject(content)).ConfigureAwait(false);
            brRetour.Merge(bResult);
            if (bResult.IsSuccess && bResult.Value != null && bResult.Value.HasError)
            {
                // Body errors are unpacked one by one as in DefinirDateSuppressionDossier, under
                // the account-adding resource key.
                bResult.Value.Errors.ForEach(msg => brRetour.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.ErreurInattendue, "MigrationsVersWeb.MigrationReferentielVersWeb.ErreurAjoutCompte", msg.Message.Value));
            }
            return brRetour;
        }

        public async Task<BusinessResult> MettreAJourDatesExercice(Guid accountingPeriodId, DateTime dateDebut, DateTime dateFin)
        {
            // In pre-production and production, the call returns an empty successful result
            // without contacting the service; new dates are sent only in other environments.
            if (this._fournisseurAdresseReferentielWeb.EnvironnementCourant == EnvironnementSystemInformation.PreProd || this._fournisseurAdresseReferentielWeb.EnvironnementCourant == EnvironnementSystemInformation.Prod)
            {
                return new BusinessResult();
            }
            PutAccountingPeriodDatesRequest obj = new PutAccountingPeriodDatesRequest()
            {
                StartDate = dateDebut,
                EndDate = dateFin
            };
            // The client returns a tuple, and only its first item, the task result, is converted
            // into the returned BusinessResult.
            return (await this._accountingFileWebApiClient.PutAccountingPeriodDatesAsync(accountingPeriodId, obj)).Item1.ToBusinessResult();
        }

        public async Task<BusinessResult> RetaillerComptes(int tailleCompte)
        {
            var request = new PutAccountNumberLengthRequest()
            {
                NumberLength = tailleCompte
            };
            // Service errors are reported under the account-resizing resource key, with the joined
            // messages as its argument.
            return (await _accountingFileWebApiClient.PutAccountNumberLengthAsync(request)).ToBusinessResult("MigrationsVersWeb.MigrationReferentielVersWeb.ErreurRetaillageCompte");
        }

        public async Task<BusinessResult> SupprimerExercice(DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult<Guid?> accountingPeriodeIdResult = await this.ObtenirAccountingPeriodId(dateDebut, dateFin);

            return accountingPeriodeIdResult;
        }
    }
}
