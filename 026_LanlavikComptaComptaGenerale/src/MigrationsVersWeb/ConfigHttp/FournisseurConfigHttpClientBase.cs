using System.Collections.Generic;
using Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Licence;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp
{
    /// <summary>
    /// Fournisseur de la configuration d'un client d'API web selon l'environnement courant. Les adresses des
    /// services en ligne ne sont pas dans les sources : elles viennent des surcharges du paramétrage
    /// (<see cref="ParametersComptaWeb"/>), appliquées à la construction.
    /// </summary>
    public abstract class FournisseurConfigHttpClientBase
    {
        protected readonly InstalledLicence _installedLicence;

        private Dictionary<EnvironnementSystemInformation, WebApiClientSettings> _configurations = new Dictionary<EnvironnementSystemInformation, WebApiClientSettings>();

        protected FournisseurConfigHttpClientBase(InstalledLicence installedLicence)
        {
            this._installedLicence = installedLicence;
            // Appels virtuels depuis le constructeur de base : ils précèdent le corps du constructeur
            // de la classe dérivée.
            SurchargeAdresse();
            SurchargeVersion();
            SurchargeHeaders();
        }

        /// <summary>
        /// Configurations par environnement.
        /// </summary>
        protected virtual Dictionary<EnvironnementSystemInformation, WebApiClientSettings> Configurations
        {
            get { return _configurations; }
            set { _configurations = value; }
        }

        /// <summary>
        /// Configuration de l'environnement courant, créée vide s'il n'en a pas.
        /// </summary>
        public WebApiClientSettings Configuration
        {
            get
            {
                Dictionary<EnvironnementSystemInformation, WebApiClientSettings> configurations = this.Configurations;
                EnvironnementSystemInformation environnement = EnvironnementCourant;
                if (!configurations.TryGetValue(environnement, out WebApiClientSettings configuration))
                {
                    configuration = new WebApiClientSettings();
                    configurations.Add(environnement, configuration);
                }
                return configuration;
            }
        }

        protected abstract void SurchargeAdresse();

        protected abstract void SurchargeVersion();

        protected abstract void SurchargeHeaders();

        /// <summary>
        /// Une licence nulle, de démonstration ou interne n'est pas une licence de production.
        /// </summary>
        private bool EstLicenceProd
        {
            get { return _installedLicence != null && !_installedLicence.IsDemo && !_installedLicence.IsInternalLicence; }
        }

        /// <summary>
        /// Environnement courant, dans l'ordre : production (avec licence de production), pré-production,
        /// test, développement (production sans licence de production), sinon Debug.
        /// </summary>
        public EnvironnementSystemInformation EnvironnementCourant
        {
            get
            {
                if (RuntimeEnvironmentHelper.IsProductionEnvironment && EstLicenceProd)
                {
                    return EnvironnementSystemInformation.Prod;
                }

                if (RuntimeEnvironmentHelper.IsPreProductionEnvironment)
                {
                    return EnvironnementSystemInformation.PreProd;
                }

                if (RuntimeEnvironmentHelper.IsTestEnvironment)
                {
                    return EnvironnementSystemInformation.Test;
                }

                if (RuntimeEnvironmentHelper.IsProductionEnvironment)
                {
                    return EnvironnementSystemInformation.Dev;
                }

                return EnvironnementSystemInformation.Debug;
            }
        }
    }
}
