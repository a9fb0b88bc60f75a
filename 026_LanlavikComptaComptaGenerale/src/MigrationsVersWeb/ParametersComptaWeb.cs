using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb
{
    /// <summary>
    /// Paramètres des services de la comptabilité en ligne, lus dans les sections ComptaWebClient (poste)
    /// et ComptaWebService (service) du fichier Parameter.Setup.config.
    /// </summary>
    [SettingsGroupName("Default")]
    [SettingsProvider(typeof(SetupParametersProvider))]
    public class ParametersComptaWeb : ParameterSectionBase
    {
        private static ParametersComptaWeb _defaultInstance;

        private ComptaWebClientSection _comptaWebClient;

        private ComptaWebServiceSection _comptaWebService;

        /// <summary>
        /// Instance partagée des paramètres.
        /// </summary>
        public static ParametersComptaWeb Default
        {
            get
            {
                if (_defaultInstance == null)
                {
                    _defaultInstance = (ParametersComptaWeb)SettingsBase.Synchronized(new ParametersComptaWeb());
                }
                return _defaultInstance;
            }
        }

        /// <summary>
        /// Section du poste client.
        /// </summary>
        public ComptaWebClientSection ComptaWebClient
        {
            get
            {
                if (_comptaWebClient == null)
                {
                    _comptaWebClient = new ComptaWebClientSection(this);
                }
                return _comptaWebClient;
            }
        }

        /// <summary>
        /// Section du service.
        /// </summary>
        public ComptaWebServiceSection ComptaWebService
        {
            get
            {
                if (_comptaWebService == null)
                {
                    _comptaWebService = new ComptaWebServiceSection(this);
                }
                return _comptaWebService;
            }
        }
    }
}
