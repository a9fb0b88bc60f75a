using System.Threading.Tasks;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{

    /// <summary>
    /// Base des procédures immobilisation web
    /// </summary>
    public class ProcedureImmobilisationWebBase
    {
        /// <summary>
        /// dossier courant 
        /// </summary>
        protected readonly Dossier _dossier;

        /// <summary>
        /// ApiConnectManager
        /// </summary>
        protected readonly IApiConnectManager _apiConnectManager;

        /// <summary>
        /// connecteur immo web
        /// </summary>
        protected IConnecteurImmobilisationsWeb _connecteurImmoWeb;

        /// <summary>
        /// connecteur referentiel web
        /// </summary>
        protected readonly IConnecteurReferentielWeb _connecteurRefWeb;

        /// <summary>
        /// résultat de l'authentification
        /// </summary>
        protected BusinessResult<bool> AuthentificationResult { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="dossier"></param>
        public ProcedureImmobilisationWebBase(Dossier dossier)
        {
            _dossier = dossier;

            // Without a connection the error is shown, both the API manager and the referential
            // connector stay null, and the authentication result carries the connection error.
            BusinessResult<IApiConnectManager> brConnexionMsal = ConnexionMsalHelper.CreerConnexionMsal(_dossier.Id);
            if(brConnexionMsal.IsSuccessAndNotNull)
            {
                _apiConnectManager = brConnexionMsal.Value;
                // Authentication runs before the referential connector is built, so the manager
                // already holds its tokens then.
                Authentification();
                _connecteurRefWeb = new ConnecteurReferentielWeb(_apiConnectManager, ClientContext.Current.InstalledLicence);
            }
            else
            {
                UIBusinessResultHelper.ShowViolations(brConnexionMsal, false);
                AuthentificationResult = new BusinessResult<bool>();
                AuthentificationResult.Merge(brConnexionMsal);
            }
            
        }



        /// <summary>
        /// Authentifie la connexion à l'API
        /// </summary>
        protected void Authentification()
        {
            // The async login is run on the thread pool and waited on so the constructor can stay
            // synchronous; a failed login surfaces as an exception wrapped by Wait.
            Task.Run(async () =>
            {
                BusinessResult<bool> brAuthentification = await _apiConnectManager.Connexion();
                return AuthentificationResult = brAuthentification;
            }).Wait();

            // A successful call that returns false is turned into an authentication error, so
            // callers only need to check IsSuccess.
            if (AuthentificationResult.IsSuccess && !AuthentificationResult.Value)
            {
                AuthentificationResult.AddError(BusinessErrorKinds.AzureAuthentificationHelperErrors.AuthenticationConnectionError, "MigrationsVersWeb.ApiConnectManager.MsalErreurAuthentification");
            }
        }

        /// <summary>
        /// Initialiser le connecteur pour la saisie immobilisation
        /// </summary>
        /// <param name="idDossierWeb"></param>
        protected void InitialiserConnecteurImmoWeb(string idDossierWeb)
        {
            // The connector is built once; later calls with another web dossier id reuse the first
            // one and its token.
            if (_connecteurImmoWeb == null)
            {
                _connecteurImmoWeb = new ConnecteurImmobilisationsWeb(_apiConnectManager.AuthToken, idDossierWeb, ClientContext.Current.InstalledLicence);
            }
        }
    }
}
