using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contracts;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta;
using Lanlavik.Data;
using Lanlavik.Runtime;
using Lanlavik.Security;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Classe utilitaire pour l'accès des webservices d'CynebexCompta
    /// </summary>
    public static class CynebexComptaWebServiceHelper
    {
        #region Constantes privées

        private const string SUFFIXE_URL_TRANSITION_VERS_PLATEFORME = "/webservices/TransitionVersPlateforme.asmx";

        private const string PREFIXTE_HTTP = "http:";

        #endregion

        /// <summary>
        /// Créé une nouvelle instance de TableauBordMigrationSoapClient à partir du paramétrage c_parac
        /// ou à partir de l'URL webservice si cette dernière est renseignée
        /// </summary>
        /// <param name="cParacService">Service c_parac</param>
        /// <param name="url">URL du webservice (peut être null)</param>
        /// <returns>Résultats métier contenant une instance du webservice</returns>
        public static BusinessResult<TableauBordMigrationSoapV1> CreerTableauBordMigrationSoapV1(ICParacService cParacService, string url)
        {
            BusinessResult<TableauBordMigrationSoapV1> businessResult = new BusinessResult<TableauBordMigrationSoapV1>();

            // An explicit URL is used as given. The stored CYNEBEX.URL setting is read only when
            // none is supplied.
            if (url.IsNullOrEmpty())
            {
                BusinessResult<string> resultUrl = ChargerUrlTableauBordMigrationSoapV1(cParacService);
                businessResult.Merge(resultUrl);
                if (businessResult.IsSuccess)
                {
                    // A successful load can still yield an empty URL when the setting is missing,
                    // so that case is reported as a configuration error.
                    if (resultUrl.Value.IsNotNullOrEmpty())
                    {
                        url = resultUrl.Value;
                    }
                    else
                    {
                        businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.TableauBordMigration.ErreurParametrageWebServicesTableauBordMigrationURLVide");
                    }
                }
            }

            if (businessResult.IsSuccess)
            {
                try
                {
                    // The received message size is capped at 10485760 bytes (10 × 1024 × 1024, so
                    // 10 MB) for this client only. The transition client keeps the binding's
                    // default.
                    BasicHttpBinding basicHttpBinding = new BasicHttpBinding(ObtenirBasicHttpSecurityMode(url)) { MaxReceivedMessageSize = 10485760 };

                    EndpointAddress endpointAddress = new EndpointAddress(url);

                    businessResult.Value = new TableauBordMigrationSoapClient(basicHttpBinding, endpointAddress);
                }
                catch (Exception ex)
                {
                    businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.TableauBordMigration.ErreurParametrageWebServicesTableauBordMigration", ex.Message);
                }
            }

            return businessResult;
        }

        private static BusinessResult<string> ChargerUrlTableauBordMigrationSoapV1(ICParacService cParacService)
        {
            BusinessResult<string> businessResult = ChargerUrlCynebexCompta(cParacService);

            // The suffix is appended only to a non-blank base URL, so an empty setting stays empty
            // for the caller to detect.
            if (businessResult.IsSuccess && !string.IsNullOrWhiteSpace(businessResult.Value))
            {
                businessResult.Value += "/webservices/TableauBordMigration.asmx";
            }

            return businessResult;
        }

        /// <summary>
        /// Créé une nouvelle instance de TransitionVersPlateformeSoapClient à partir du paramétrage c_parac
        /// </summary>
        /// <param name="cParacService">Service c_parac</param>
        /// <returns>Résultats métier contenant une instance du webservice</returns>
        public static BusinessResult<TransitionVersPlateformeSoapV1> CreerTransitionVersPlateformeSoapV1(ICParacService cParacService)
        {
            BusinessResult<TransitionVersPlateformeSoapV1> businessResult = new BusinessResult<TransitionVersPlateformeSoapV1>();

            BusinessResult<string> result = ChargerUrlTransitionVersPlateformeSoapV1(cParacService);
            businessResult.Merge(result);

            // Unlike the migration dashboard client, an empty SYNCHRO.URL is not reported here. It
            // reaches EndpointAddress and ends in the catch below.
            if (businessResult.IsSuccess)
            {
                try
                {
                    BasicHttpBinding basicHttpBinding = new BasicHttpBinding(ObtenirBasicHttpSecurityMode(result.Value));
                    EndpointAddress endpointAddress = new EndpointAddress(result.Value);

                    businessResult.Value = new TransitionVersPlateformeSoapClient(basicHttpBinding, endpointAddress);
                }
                catch (Exception ex)
                {
                    businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.TransitionVersPlateforme.ErreurParametrageWebServicesTransitionVersPlateforme", ex.Message);
                }
            }

            return businessResult;
        }

        private static BusinessResult<string> ChargerUrlTransitionVersPlateformeSoapV1(ICParacService cParacService)
        {
            BusinessResult<string> businessResult = new BusinessResult<string>();

            BusinessResult<string> resultUrl = ChargerUrlCynebexSynchro(cParacService);
            businessResult.Merge(resultUrl);

            if (businessResult.IsSuccess && !string.IsNullOrWhiteSpace(resultUrl.Value))
            {
                businessResult.Value = resultUrl.Value + SUFFIXE_URL_TRANSITION_VERS_PLATEFORME;
            }

            return businessResult;
        }

        /// <summary>
        /// Demande le mode de sécurité pour de BasicHttpBinding en fonction de l'adresse
        /// </summary>
        /// <param name="adresseCynebexCompta">Url d'CynebexCompta</param>
        /// <returns>None si l'url commence par http:, Transport sinon.</returns>
        private static BasicHttpSecurityMode ObtenirBasicHttpSecurityMode(string adresseCynebexCompta)
        {
            BasicHttpSecurityMode basicHttpSecurityMode = BasicHttpSecurityMode.Transport;
            if (!string.IsNullOrEmpty(adresseCynebexCompta) && string.Equals(adresseCynebexCompta.Split('/')[0].ToLower(CultureInfo.InvariantCulture), PREFIXTE_HTTP))
            {
                basicHttpSecurityMode = BasicHttpSecurityMode.None;
            }
            return basicHttpSecurityMode;
        }

        /// <summary>
        /// Charge l'adresse d'CynebexCompta à partir du paramètre "CYNEBEX.URL" de C_parac
        /// </summary>
        /// <param name="cParacService">Service c_parac</param>
        /// <returns>Résultats métier contenant l'url du webservice</returns>
        private static BusinessResult<string> ChargerUrlCynebexCompta(ICParacService cParacService)
        {
            BusinessResult<string> businessResult = new BusinessResult<string>();
            BusinessResult<List<CParac>> result = cParacService.ChargerListeCparac(new List<string> { "CYNEBEX.URL" });
            businessResult.Merge(result);
            if (businessResult.IsSuccess && result.Value.IsNotNullOrEmpty())
            {
                // Only the first returned setting is used, and its Memo holds the URL.
                businessResult.Value = result.Value[0].Memo;
            }
            return businessResult;
        }

        /// <summary>
        /// Charge l'adresse d'CynebexCompta à partir du paramètre "SYNCHRO.URL" de C_parac
        /// </summary>
        /// <param name="cParacService">Service c_parac</param>
        /// <returns>Résultats métier contenant l'url du webservice</returns>
        private static BusinessResult<string> ChargerUrlCynebexSynchro(ICParacService cParacService)
        {
            BusinessResult<string> businessResult = new BusinessResult<string>();
            BusinessResult<List<CParac>> result = cParacService.ChargerListeCparac(new List<string> { "SYNCHRO.URL" });
            businessResult.Merge(result);
            if (businessResult.IsSuccess && result.Value.IsNotNullOrEmpty())
            {
                businessResult.Value = result.Value[0].Memo;
            }
            return businessResult;
        }

        #region Gestion des logins/Password Cynebex

        /// <summary>
        /// Charge le login et le password Cynebex nécessaire pour l'accès aux webservices du portail Cynebex.
        /// </summary>
        /// <param name="cParacService">Service de parametrage.</param>
        /// <param name="estPrestataire">Booléen signalant si on est prestataire</param>
        /// <param name="clientContextAuthenticatedUserLogin">Login de l'utilisateur connecté</param>
        /// <param name="clientContextAuthenticatedUserPassword">Mot de passe de l'utilisateur connecté</param>
        /// <param name="login">Login Cynebex.</param>
        /// <param name="passwordCrypte">Mot de passe Cynebex.</param>
        /// <returns>Résultats métier.</returns>
        public static BusinessResult ChargerLoginPasswordCynebex(ICParacService cParacService, bool estPrestataire, string clientContextAuthenticatedUserLogin, string clientContextAuthenticatedUserPassword, out string login, out string passwordCrypte)
        {
            BusinessResult businessResult = new BusinessResult();
            // The out values start as null so that every early path leaves them defined, and a
            // failed load yields no credentials.
            login = null;
            passwordCrypte = null;
            string mpd = null;

            if (estPrestataire)
            {
                // Si on est prestataire, on prend les informations d'utilisateur du client managé
                login = clientContextAuthenticatedUserLogin;
                mpd = clientContextAuthenticatedUserPassword;
            }
            else
            {
                // Si on est client, on charge le paramètre SYNCHRO.IDENT
                BusinessResult<List<CParac>> result = cParacService.ChargerListeCparac(new List<string> { "SYNCHRO.IDENT" });
                businessResult.Merge(result);
                if (businessResult.IsSuccess && result.Value.IsNotNullOrEmpty())
                {
                    // Le paramètre SYNCHRO.IDENT stocke les identifiants dans cet ordre: "Login=monlogin\r\nPassword=monpassword"
                    var loginParamet = result.Value[0].Memo;

                    // The lines are split on Environment.NewLine, which is "\r\n" on Windows and
                    // matches the stored format.
                    string[] loginSplit = loginParamet.Split(new[] { System.Environment.NewLine }, StringSplitOptions.None);
                    if (loginSplit.Length != 0)
                    {
                        // Le login stocke dans le paramètre le login Cynebex a la forme "Login=nom"
                        if (loginSplit[0].Split('=').Length >= 2)
                        {
                            // Everything after the first '=' is kept, so a login or password
                            // that itself contains '=' stays whole.
                            login = loginSplit[0].Split(new[] { '=' }, 2)[1];
                        }
                        // Le mot de passe est stocké sous la forme "Password=pwd"
                        if (loginSplit.Length >= 2 && loginSplit[1].Split('=').Length >= 2)
                        {
                            mpd = loginSplit[1].Split(new[] { '=' }, 2)[1];
                        }
                    }
                }
            }

            // On crypte le mot de passe avant l'envoi sur le webservice d'CynebexCompta
            if (mpd.IsNotNullOrEmpty())
            {
                passwordCrypte = PasswordHelper.CryptPassword(mpd);
            }

            return businessResult;
        }
        #endregion
    }
}
