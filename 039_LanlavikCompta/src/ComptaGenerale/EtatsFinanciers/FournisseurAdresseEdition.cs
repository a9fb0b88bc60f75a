using System;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.EtatsFinanciers
{
    public class FournisseurAdresseEdition : IFournisseurAdresseEdition
    {
        /// <summary>
        /// Indique si l'adresse utilisée est celle de production.
        /// </summary>
        public bool EstAdresseProd()
        { 
            // Plain string compare: true only when the resolved address is exactly the production
            // constant, so an override equal to that text also counts.
            return string.Equals(_adresseProd, Adresse);
        }
        /// <summary>
        /// Resolved on every read, so a change in environment or setting between reads can change
        /// the result.
        /// </summary>
        public string Adresse { get { return ObtenirAdresse(); } }
        
        private const string _adresseDebugLocal = "http://localhost:4200/#/editions/editions-consultation";
        private const string _adresseProd = "https://editions.example/report/#/editions/editions-consultation";
        private const string _adressePreProd = "https://editions-preprod.example/report/#/editions/editions-consultation";
        private const string _adresseTest = "https://editions-qa.example/report/#/editions/editions-consultation";
        private const string _adresseDev = "https://editions-dev.example/report/#/editions/editions-consultation";
        private readonly string _adresseSurchargee = ParametersPlateformeEditions.Default.FrontOffice.AdresseSurchargee;


        // On utilise un booléen pour savoir si l'adresse de debug ("http://localhost:4200/#/editions/editions-consultation") est utilisable. Si le booléen est positionné à vrai,
        // on pourra utiliser cette adresse. Le booléen est d'abord initialisé à null pour tester la première utilisation du FournisseurAdresse, lors de l'ouverture 
        // d'un état financier.
        private bool? UtiliserAdresseDebugLocal { get; set; }
        
        /// <summary>
        /// Obtient l'adresse de l'application frontOffice dans le contexte debug.
        /// Contexte local : http://localhost:4200/#/editions/editions-consultation
        /// Sinon l'adresse surchargée, ou à défaut l'adresse de développement.
        /// </summary>
        /// <returns>Adresse http de l'application FrontOffice</returns>
        private string ObtenirAdresseDebug()
        {
            if (UtiliserAdresseDebugLocal == null)
            {
                try
                {
                    // Probes the local front office once per instance; the result is kept in
                    // UtiliserAdresseDebugLocal.
                    using (HttpWebResponse response = (HttpWebResponse)WebRequest.Create(_adresseDebugLocal).GetResponse())
                    {
                        // Le FrontOffice local est déjà en cours d'exécution
                        UtiliserAdresseDebugLocal = response != null && response.StatusCode == HttpStatusCode.OK;
                    }
                }
                catch (WebException ex)
                {
                    // Le FrontOffice local existe mais a renvoyé une erreur (une erreur serveur par exemple)
                    UtiliserAdresseDebugLocal = ex.Status == WebExceptionStatus.ProtocolError;
                }
                catch (Exception)
                {
                    // Le FrontOffice local n'existe pas. Cette condition ne peut pas passer plusieurs fois dans un run.
                    UtiliserAdresseDebugLocal = false;
                }
            }

            // Never null here: every branch above sets it.
            if ((bool)UtiliserAdresseDebugLocal)
            {
                return _adresseDebugLocal;
            }

            // Si une adresse (paramètre "AdresseSurchargee") a été surchargée dans la configuration, l'utiliser
            if (!string.IsNullOrEmpty(_adresseSurchargee))
            {
                return _adresseSurchargee;
            }

            return _adresseDev;
        }

        /// <summary>
        /// Obtient l'adresse du FrontOffice pour l'environnement de production
        /// </summary>
        /// <returns>Adresse http de l'application frontOffice</returns>
        /// <exception cref="UriFormatException"></exception>
        private string ObtenirAdresseRelease()
        {
            // A non-empty override wins over every environment check and must be an absolute URI,
            // otherwise UriFormatException is thrown.
            if (!string.IsNullOrEmpty(_adresseSurchargee))
            {
                if (!Uri.IsWellFormedUriString(_adresseSurchargee, UriKind.Absolute))
                {
                    throw new UriFormatException(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Editions.EtatsFinanciers.PlateformeEditions.AdresseSurchargeeInvalide"));
                }
                return _adresseSurchargee;
            }
            else if (EstEnvironnementClient())
            {
                return _adresseProd;
            }
            else if (RuntimeEnvironmentHelper.IsPreProductionEnvironment)
            {
                return _adressePreProd;
            }
            else if (EstEnvironnementTest())
            {
                return _adresseTest;
            }
            else if (RuntimeEnvironmentHelper.IsDevEnvironment)
            {
                return _adresseDev;
            }
            else
            {
                // probablement une erreur, peut également servir pour chaîner à d'autres environnements.
                // mais comme ce cas ne devrait pas arriver, on ne résout pas l'adresse de prod ou de test pour éviter une erreur silencieuse
                return string.Empty;
            }
        }

        private bool EstEnvironnementTest()
        {
            return RuntimeEnvironmentHelper.IsTestEnvironment;
        }

        private bool EstEnvironnementClient()
        {
            return RuntimeEnvironmentHelper.IsProductionEnvironment;
        }

        private string ObtenirAdresse()
        {
            // Always takes the release path; the debug probe is never reached from here.
            return ObtenirAdresseRelease();
        }
    }
}
