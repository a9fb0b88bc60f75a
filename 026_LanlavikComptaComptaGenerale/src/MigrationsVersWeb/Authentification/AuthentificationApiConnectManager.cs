using Lanlavik.Compta.Authenticate.Api.WebApiClient.Services;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Co.Authentication.Domain.Responses;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Authentification
{
    /// <summary>
    /// Connexion authentifiée aux services web pour le domaine de la licence installée : l'API d'authentification
    /// donne les jetons que les connecteurs envoient, pour le dossier comptable web du contexte s'il est connu.
    /// </summary>
    public class AuthentificationApiConnectManager : IAuthenticationApiConnectManager
    {
        private readonly IAuthenticationWebApiClient _authenticationWebApiClient;
        private readonly string _accessToken;
        private AuthentificationContext _context;

        /// <summary>
        /// Construit la connexion à partir du client de l'API d'authentification, du contexte et du jeton d'accès
        /// de l'utilisateur connecté à l'application.
        /// </summary>
        public AuthentificationApiConnectManager(IAuthenticationWebApiClient authenticationWebApiClient, AuthentificationContext context, string accessToken)
        {
            _authenticationWebApiClient = authenticationWebApiClient;
            _context = context;
            _accessToken = accessToken;
        }

        /// <summary>
        /// Jeton d'accès aux services web (null tant que la connexion n'a pas réussi).
        /// </summary>
        public string AuthToken { get; private set; }

        /// <summary>
        /// Jeton de renouvellement du jeton d'accès.
        /// </summary>
        public string RefreshToken { get; private set; }

        /// <summary>
        /// Contexte de la connexion.
        /// </summary>
        public AuthentificationContext Context()
        {
            return _context;
        }

        /// <summary>
        /// Authentifie le domaine sur le dossier comptable web du contexte, ou crée le domaine quand le dossier
        /// n'est pas encore connu. Vrai quand un jeton d'accès est obtenu ; faux sans utilisateur connecté.
        /// </summary>
        public Task<BusinessResult<bool>> Connexion()
        {
            return Task.Run(() =>
            {
                Guid? accountingFileId = _context?.AccountingFileId;
                return Authentifier((domaineId, clientId) => accountingFileId.HasValue
                    ? _authenticationWebApiClient.Authenticate(domaineId, clientId, accountingFileId.Value.ToString())
                    : _authenticationWebApiClient.CreateDomain(domaineId, clientId));
            });
        }

        /// <summary>
        /// Rattache le domaine au dossier comptable web donné ; la connexion vise ensuite ce dossier.
        /// </summary>
        public Task<BusinessResult<bool>> Sync(Guid accountingFileId)
        {
            return Task.Run(() =>
            {
                BusinessResult<bool> br = Authentifier((domaineId, clientId) => _authenticationWebApiClient.UpdateDomain(domaineId, clientId, accountingFileId.ToString()));
                if (br.IsSuccess && br.Value)
                {
                    _context = new AuthentificationContext(_context?.ClientContext, accountingFileId);
                }
                return br;
            });
        }

        /// <summary>
        /// Oublie les jetons obtenus.
        /// </summary>
        public Task Deconnexion()
        {
            AuthToken = null;
            RefreshToken = null;
            return Task.FromResult(true);
        }

        private BusinessResult<bool> Authentifier(Func<string, string, AuthenticateResponse> appel)
        {
            BusinessResult<bool> br = new BusinessResult<bool>() { Value = false };

            // Sans utilisateur connecté à l'application, pas de connexion aux services web.
            if (string.IsNullOrEmpty(_accessToken))
            {
                return br;
            }

            var licence = _context?.ClientContext?.InstalledLicence;
            if (licence == null || licence.Domain == null || string.IsNullOrEmpty(licence.ClientId))
            {
                br.AddError(BusinessErrorKinds.AzureAuthentificationHelperErrors.AuthenticationConnectionError, "MigrationsVersWeb.ApiConnectManager.MsalErreurAuthentification");
                return br;
            }

            try
            {
                AuthenticateResponse reponse = appel(licence.Domain.Id.ToString(CultureInfo.InvariantCulture), licence.ClientId);
                if (reponse != null && !string.IsNullOrEmpty(reponse.AccessToken))
                {
                    AuthToken = reponse.AccessToken;
                    RefreshToken = reponse.RefreshToken;
                    br.Value = true;
                }
            }
            catch (Exception ex)
            {
                br.AddError(BusinessErrorKinds.AzureAuthentificationHelperErrors.AuthenticationConnectionError, ResourceTypes.Framework, "//" + ex.Message);
            }

            return br;
        }
    }
}
