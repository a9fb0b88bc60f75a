/*
 * Checks the prerequisites for fetching bank statements online and chooses the provider host
 * address. VerifierPreRequis runs its checks in a fixed order and stops at the first failure:
 * logins, integration dates, working directory, then internet access. Each check returns a
 * BusinessResult that is merged into one result.
 */
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Net;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public static class ObtentionReleveBancaireEnLigneRules
    {
        /// <summary>
        /// Base addresses chosen by DonnerHostCedricom: one test host and two production hosts.
        /// </summary>
        public static readonly string hostCedricomTest = "https://edi01.cedricom.fr/sycomore/";
        public static readonly string hostSycomoreProd = "https://sycomore.cedricom.fr/sycomore/";
        public static readonly string hostSycomoreRelevesProd = "https://sycomore-releves.cedricom.fr/sycomore/";

        public static BusinessResult VerifierPreRequis(ParamChargementReleveBancaireFrs param)
        {
            var result = new BusinessResult();
            result.Merge(VerifierSaisieLoginSiNecessaire(param));

            // Each later step runs only while the result is still successful, so after a login
            // error the directory is never created and the network is never probed.
            if (result.IsSuccess)
            {
                result.Merge(VerifierPresenceDateIntegrationSiNecessaire(param));
            }

            if (result.IsSuccess) {
                result.Merge(AssurerPresenceRepertoire(param.RepertoireATraiter));
            }

            if (result.IsSuccess)
            {
                result.Merge(EstInternetDisponible());
            }

            return result;
        }

        public static string DonnerHostCedricom(ParamBaseChargementReleveBancaireFrs param) {

            // The test flag wins over the provider type. Among the production hosts, Sycomore gets
            // its own, and every other provider, including Cedricom, gets the statements host.
            if (param.EstUrlTestCedricom)
                return hostCedricomTest;

            if (param.TypeFournisseur == Parametrages.Enumerations.TypeFournisseurReleveBancaire.Sycomore)
                return hostSycomoreProd;

            return hostSycomoreRelevesProd;
        }

        private static BusinessResult VerifierSaisieLoginSiNecessaire(ParamChargementReleveBancaireFrs param) {
            var result = new BusinessResult();
            if (EstPresenceLoginObligatoire(param))
            {
                // Fails when ListeLogin is null or empty according to IsNullOrEmpty, or when any
                // entry is null or has a blank login or password.
                if (param.ListeLogin.IsNullOrEmpty() || ContientUnLoginIncorrect(param))
                {
                    result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.PresenceLoginObligatoire"));
                }
            }

            return result;
        }

        private static bool EstPresenceLoginObligatoire(ParamChargementReleveBancaireFrs param)
        {
            // Manual and CSV imports need no credentials; every other provider does.
            return param.TypeFournisseur != Parametrages.Enumerations.TypeFournisseurReleveBancaire.Manuel &&
                   param.TypeFournisseur != Parametrages.Enumerations.TypeFournisseurReleveBancaire.Csv;
        }

        private static bool ContientUnLoginIncorrect(ParamChargementReleveBancaireFrs param)
        {
            return param.ListeLogin.Any(l => EstLoginIncorrect(l));
        }

        private static bool EstLoginIncorrect(Parametrages.ParamReleveBancaireFrsLogin login)
        {
            if (login == null) return true;
            if (string.IsNullOrWhiteSpace(login.Login)) return true;
            if (string.IsNullOrWhiteSpace(login.Password)) return true;

            return false;
        }

        private static BusinessResult VerifierPresenceDateIntegrationSiNecessaire(ParamChargementReleveBancaireFrs param) {
            var result = new BusinessResult();
            if (param.TypeFournisseur == Parametrages.Enumerations.TypeFournisseurReleveBancaire.Cedricom)
            {
                // This runs only after the login check has passed, and Cedricom requires logins.
                // By this point the list is therefore non-empty and holds no null entry, and each
                // login must also carry a last integration date.
                if (param.ListeLogin.Any(l => !l.DateDerniereIntegration.HasValue))
                {
                    result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.DateIntegrationObligatoire"));
                }
            }

            return result;
        }

        private static BusinessResult AssurerPresenceRepertoire(string repertoireATraiter)
        {
            var result = new BusinessResult();
            // Creates the folder only when it is missing. The result of
            // DirectoryHelper.CreateDirectory is merged, so its errors stop VerifierPreRequis
            // before the internet check.
            if (!Directory.Exists(repertoireATraiter))
            {
                result.Merge(DirectoryHelper.CreateDirectory(repertoireATraiter));
            }

            return result;
        }

        private static BusinessResult EstInternetDisponible()
        {
            BusinessResult result = new BusinessResult();
            if (!InternetConnection.CheckInternetConnection(true))
            {
                result.AddError(COBusinessErrorKinds.ErreurInattendue,
                        "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.ConnexionInternetInexistante");
            }

            return result;
        }
    }
}
