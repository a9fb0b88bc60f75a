/*
 * Authenticates a firm against a REST web service and keeps the session state in fields.
 * Identifier clears earlier state, posts an encrypted password with an admin bearer header, stores
 * the returned token, then calls MettreAJourIdDossier to find the account id for a folder code.
 * MettreAJourIdDossier reuses the stored token and only queries when the folder code changes, so
 * Identifier must succeed before it runs. Vider resets every field. Token and RestError are the
 * JSON contracts read from the service's responses.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Security.Cryptography;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Fournisseur de données de Login pour le client DATACOMPTA
    /// Gère à la fois les credentiels (contrat de service)
    /// et les réplications de référentiel manquantes (dossiers, plan comptable)
    /// </summary>
    public class CynebexFactLoginDataProvider: BusinessDataProviderBase
    {
        #region Constantes de méthodes (à sortir en query-string)

        /// <summary>
        /// The admin token is sent as the bearer header on the login call, and the key and IV
        /// encrypt the password in the login request.
        /// </summary>
        private const string TOKENADMIN = "<ADMIN_TOKEN>";
        private const string CRYPTKEY = "<CRYPT_KEY>";
        private const string CRYPTIV = "<CRYPT_IV>";
        #endregion

        #region Variables privées
        /// <summary>
        /// Identifier sets these together on success and Vider clears them together; _accountPid
        /// and _codeDossier are also written by MettreAJourIdDossier.
        /// </summary>
        private bool _estIdentifie;
        private string _login;
        private string _motDePasse;
        private Token _token;
        private string _accountPid;
        private string _codeDossier;
        private string _codeUtilisateur;
        #endregion

        #region Lecture seule

        /// <summary>
        /// Définition du composant fournisseur de donnée.
        /// </summary>
        public static BusinessDataProviderDescription<CynebexFactLoginDataProvider> Description => _description;

        /// <summary>
        /// Registered at application scope, so the login state held in the fields belongs to that
        /// scope-level instance.
        /// </summary>
        private static BusinessDataProviderDescription<CynebexFactLoginDataProvider> _description = new BusinessDataProviderDescription<CynebexFactLoginDataProvider>(ObjectScope.Application);

        /// <summary>
        /// L'utilisateur est il identifié dans le webservice web LANLAVIK ECHANGE ?
        /// </summary>
        public bool EstIdentifie => _estIdentifie;

        /// <summary>
        /// Login de l'API, correspond au numero du cabinet
        /// </summary>
        public string Login => _login;

        /// <summary>
        /// Mot de passe de l'API pour le login donné.
        /// </summary>
        public string MotDePasse => _motDePasse;

        /// <summary>
        /// Lecture du token
        /// </summary>
        public Token Token => _token;

        /// <summary>
        /// Account id found for CodeDossier; empty string when no lookup has succeeded.
        /// </summary>
        public string AccountPid => _accountPid;

        public string CodeDossier => _codeDossier;

        /// <summary>
        /// Collaborator code given to the last successful Identifier.
        /// </summary>
        public string CodeUtilisateur => _codeUtilisateur;
        #endregion

        #region Méthodes

        /// <summary>
        /// Connection au webservice
        /// </summary>
        /// <param name="login">Login attendu par le webservice</param>
        /// <param name="motDePasse">Mot de passe attendu par le webservice</param>
        /// <returns>Résultat de l'authentification</returns>
        public BusinessResult Identifier(string login, string motDePasse, string codeCollaborateur, string urlWebService, string codeDossier)
        {
            var br = new BusinessResult();
            // State is cleared first, so any failure below leaves the provider unidentified, with
            // no token left from an earlier login.
            Vider();
            var tokenAdmin = RecupererHeaders(TOKENADMIN);

   
            // The password is sent encrypted with CRYPTKEY and CRYPTIV, and the request names the
            // encryption method as a string for the server.
            LoginRequest requete = new LoginRequest() { 
                Login = login, 
                Password = SymetricCryptography.EncryptString(motDePasse, CRYPTKEY, CRYPTIV, "Identifier"),
                EncryptionMethod = "MCRYPT_TRIPLEDES"
            };

            var brLogin = WebsserviceRESTJsonHelper.LancerRequetePOST<LoginRequest, LoginResponse, RestError>(urlWebService + "/manager/firm/login", tokenAdmin, requete, out RestError erreurWebservice);
            br.Merge(brLogin);

            // All three checks are needed: when the server answers with an error body,
            // LancerRequete fills erreurWebservice without adding an error to the result, so
            // IsSuccess alone can be true on a rejected login.
            if (br.IsSuccess && brLogin.Value != null && erreurWebservice == null)
            {//Réussite de l'identification
                // EstIdentifie is set before the folder lookup, so a failed lookup still leaves
                // the provider identified with a token; because Vider emptied the stored code, the
                // lookup runs for any non-empty codeDossier.
                _estIdentifie = true;
                _login = login;
                _motDePasse = motDePasse;
                _token = brLogin.Value.Token;
                _codeUtilisateur = codeCollaborateur;

                //Récupération de l'ID société
                br.Merge(MettreAJourIdDossier(urlWebService,codeDossier));
            }
            //Gestion du cas d'Erreur 
            else if ((erreurWebservice != null))
            {
                // Known service codes become resource keys for localized messages, and any other
                // code keeps the server's own text. When the call failed without an error body, br
                // already carries the merged error.
                switch (erreurWebservice.ErrorCode)
                {
                    case (int)ErreurCynebexFact.LoginObligatoire:
                        br.AddError(erreurWebservice.ErrorCode, "ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.LoginObligatoire");
                        break;
                    case (int)ErreurCynebexFact.MotDePasseObligatoire:
                        br.AddError(erreurWebservice.ErrorCode, "ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.PasswordObligatoire");
                        break;
                    case (int)ErreurCynebexFact.LoginOuMotDePasseIncorrect:
                        br.AddError(erreurWebservice.ErrorCode, "ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.LoginPasswordIncorrect");
                        break;
                    case (int)ErreurCynebexFact.NumeroDossierNonReference:
                        br.AddError(erreurWebservice.ErrorCode, "ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.DossierNonReference");
                        break;
                    default:
                        br.AddError(erreurWebservice.ErrorCode, erreurWebservice.ErrorMessage);
                        break;
                }
            }
            return br;
        }

        /// <summary>
        /// Needs the token from a successful Identifier. Nothing is sent when codeDossier equals
        /// the stored code; otherwise the id and code are emptied first, so a failed lookup leaves
        /// both empty rather than stale.
        /// </summary>
        public BusinessResult MettreAJourIdDossier(string urlWebService, string codeDossier)
        {
            var br = new BusinessResult();
            if (!string.Equals(CodeDossier, codeDossier))
            {
                _accountPid = "";
                _codeDossier = "";

                var headers = RecupererHeaders(_token.TokenCode);
                var brSociete = WebsserviceRESTJsonHelper.LancerRequeteGET<GetCompaniesResponse, RestError>(urlWebService + "/accounts?file_number=" + codeDossier, headers, out RestError erreurWebservice);
                br.Merge(brSociete);

                if (br.IsSuccess && brSociete.Value != null && erreurWebservice == null)
                {
                    // Only the first match is used. A code with no matching account gives
                    // NumeroDossierNonReference and leaves AccountPid empty.
                    var company = brSociete.Value.Results.FirstOrDefault();
                    if (company != null)
                    {
                        _accountPid = company.AccountPid;
                        _codeDossier = codeDossier;
                    }
                    else
                    {
                        br.AddError((int)ErreurCynebexFact.NumeroDossierNonReference, "ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.DossierNonReference");
                    }
                }
            }
            return br;
        }


        private static Dictionary<string, string> RecupererHeaders(string token)
        {
            // Each call returns a new dictionary carrying the bearer authorization for the given
            // token.
            return new Dictionary<string, string>() { { "cache-control", "no-cache" }, { "authorization", "Bearer " + token } };
        }

        /// <summary>
        /// The same headers built from the admin token, available to callers outside this class.
        /// </summary>
        public static Dictionary<string, string> RecupererHeadersAdmin()
        {
            return new Dictionary<string, string>() { { "cache-control", "no-cache" }, { "authorization", "Bearer " + TOKENADMIN } };
        }
        /// <summary>
        /// Déconnecte l'utilisateur
        /// </summary>
        public void Vider()
        {
            // MettreAJourIdDossier compares against _codeDossier, so clearing it here makes the
            // next lookup query the service.
            _estIdentifie = false;
            _login = string.Empty;
            _motDePasse = string.Empty;
            _token = null;
            _accountPid = string.Empty;
            _codeUtilisateur = string.Empty;
            _codeDossier = string.Empty;
        }
        #endregion
    }

    #region Contrat des entrées/sorties des méthodes 

    /// <summary>
    /// Token d'authentification du cabinet.
    /// </summary>
    [DataContract()]
    public class Token
    {
        public const string TokenTypeBearer = "Bearer";

        /// <summary>
        /// Token d'autentification
        /// </summary>
        [DataMember(Name = "accessToken")]
        public string TokenCode { get; set; }

        /// <summary>
        /// Type du token.
        /// </summary>
        [DataMember(Name = "type")]
        public string TokenType { get; set; }
    }

    #endregion

    #region Erreurs/result

    /// <summary>
    /// Erreurs qui peuvent être levées par le service web Datacompta spécifiquement viz ce dossier.
    /// </summary>
    [DataContract]
    public class RestError
    {
        /// <summary>
        /// Code d'erreur.
        /// </summary>
        [DataMember(Name = "errorCode")]
        public int ErrorCode { get; set; }

        /// <summary>
        /// Message d'erreur.
        /// </summary>
        [DataMember(Name = "errorMessage")]
        public string ErrorMessage { get; set; }
    } 
    #endregion
}
