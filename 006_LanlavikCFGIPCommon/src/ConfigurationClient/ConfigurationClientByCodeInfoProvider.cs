using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Startup;

namespace Lanlavik.CFGIP.Common.ConfigurationClient
{
    /// <summary>
    /// Fournit les informations d'authentification par code.
    /// </summary>
    public class ConfigurationClientByCodeInfoProvider : IByCodeAuthenticationInfoProvider
    {
        /// <summary>
        /// The fields hold their values exactly as given to the constructor; they are never checked
        /// or changed afterwards.
        /// </summary>
        private int _domaineId = 0;
        private string _dataSetLabel = string.Empty;
        private string _login = string.Empty;
        private string _userPassword = string.Empty;

        /// <summary>
        /// Fournit les informations d'authentification par code.
        /// </summary>
        /// <param name="domaineId">L'id du domaine.</param>
        /// <param name="dataSetLabel">Le label du DataSet</param>
        /// <param name="login">Le login de l'utilisateur.</param>
        /// <param name="userPassword">Le motr de passse de l'utilisateur.</param>
        public ConfigurationClientByCodeInfoProvider(int domaineId, string dataSetLabel, string login, string userPassword)
        {
            _domaineId = domaineId;
            _dataSetLabel = dataSetLabel;
            _login = login;
            _userPassword = userPassword;
        }

        /// <summary>
        /// Obtient les informations d'authentification par code.
        /// </summary>
        /// <returns>Retourne les informations d'authentification par code.</returns>
        public ByCodeAuthenticationInfo GetAuthenticationInfo()
        {
            // Every call builds a new info object, placing the data set label at the outer level
            // and the domain, login and password in the nested ClientAuthenticationInfo.
            return new ByCodeAuthenticationInfo
            {
                DomainDataSetLabel = _dataSetLabel,
                AuthenticationInfo = new ClientAuthenticationInfo
                {
                    DomainId = _domaineId,
                    UserLogin = _login,
                    UserPass = _userPassword
                }
            };
        }
    }
}
