using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Progiciel.Data.Licence;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Diagnostics;
using System.Net;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.SPA
{
    /// <summary>
    /// Connecteur vers App SPA Web
    /// </summary>
    public class ConnecteurSPAImmobilisationWeb : IConnecteurSPAImmobilisationWeb
    {
        private const string urlFixedAsset = "fixed-asset/";
        private readonly IApiConnectManager _connectManager;
        /// <summary>
        /// Obtient le fournisseur d'adresse SPA.
        /// </summary>
        private readonly IFournisseurConfigHttpComptaWeb _fournisseurAdresseSPA;
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ConnecteurSPAImmobilisationWeb"/>.
        /// </summary>
        /// <param name="connectManager">Instance du gestionnaire de connexion API à utiliser pour les requêtes d'authentification et d'accès.</param>
        /// <param name="license">licence install</param>
        public ConnecteurSPAImmobilisationWeb(IApiConnectManager connectManager, InstalledLicence license)
        {
            _fournisseurAdresseSPA = new FournisseurAdresseSPAImmobilisationWeb(license);
            _connectManager = connectManager;
        }

        /// <summary>
        /// Lancer le SPA du module Saisie Immobilisation en Web
        /// </summary>
        public void LancerModuleImmobilisationWeb(string identifiantWebDossier, string identidiantWebExerciceEnCours)
        {
            // Tokens are URL-encoded so that characters like '+', '/' or '=' survive as query
            // values.
            string encodedAccessToken = WebUtility.UrlEncode(_connectManager.AuthToken);
            string encodedRefreshToken = WebUtility.UrlEncode(_connectManager.RefreshToken);
            // The URL is dossier id, then fiscal year id, then "fixed-asset/", after the base
            // address that ends in "#/"; the tokens sit in the query string.
            Process.Start($"{_fournisseurAdresseSPA.Adresse}{identifiantWebDossier}/{identidiantWebExerciceEnCours}/{urlFixedAsset}?authToken={encodedAccessToken}&refreshToken={encodedRefreshToken}");
        }

        /// <summary>
        /// Lancer le SPA du module Saisie Immobilisation en Web
        /// </summary>
        /// <param name="identifiantWebDossier"></param>
        /// <param name="identifiantWebExerciceEnCours"></param>
        /// <param name="fixedAssetToCreate"></param>
        public void LancerSaisieImmobilisationWeb(string identifiantWebDossier, string identifiantWebExerciceEnCours, Immobilisations.FixedAssetToCreate fixedAssetToCreate)
        {
            // Camel-case names match what the web form reads from the fixedAsset parameter.
            JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };

            string json = JsonConvert.SerializeObject(fixedAssetToCreate, jsonSerializerSettings);
            // The JSON is Base64-encoded and then URL-encoded, because Base64 output can hold '+',
            // '/' and '='.
            string fixedAssetToCreateBase64 = Lanlavik.EncodingHelper.EncodeBase64(Encoding.UTF8, json);

            string encodedAccessToken = WebUtility.UrlEncode(_connectManager.AuthToken);
            string encodedRefreshToken = WebUtility.UrlEncode(_connectManager.RefreshToken);
            string fixedAssetToCreateEncoded = WebUtility.UrlEncode(fixedAssetToCreateBase64);

            Process.Start($"{_fournisseurAdresseSPA.Adresse}{identifiantWebDossier}/{identifiantWebExerciceEnCours}/{urlFixedAsset}fixed-asset-form-general?fixedAsset={fixedAssetToCreateEncoded}&authToken={encodedAccessToken}&refreshToken={encodedRefreshToken}");
        }
    }
}
