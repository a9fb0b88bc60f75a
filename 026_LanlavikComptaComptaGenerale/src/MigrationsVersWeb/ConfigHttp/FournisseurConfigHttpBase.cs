/*
 * Picks the HTTP configuration for the current environment. It maps the runtime environment and
 * the installed licence to an environment value, then uses that value as the key into the
 * Configurations dictionary the subclass supplies. The constructor stores the licence and then
 * calls the abstract SurchargeAdresse, so a subclass override runs before the subclass's own
 * constructor body.
 */
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Licence;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp
{
    public abstract class FournisseurConfigHttpBase
    {
        protected readonly InstalledLicence _installedLicence;
        protected abstract Dictionary<EnvironnementSystemInformation, ConfigurationHttp> Configurations { get; set; }


        /// <summary>
        /// Reading the dictionary indexer throws KeyNotFoundException when there is no entry for
        /// the current environment.
        /// </summary>
        public ConfigurationHttp Configuration => this.Configurations[EnvironnementCourant];

        protected abstract void SurchargeAdresse();

        public FournisseurConfigHttpBase(InstalledLicence installedLicence)
        {
            this._installedLicence = installedLicence;
            SurchargeAdresse();
        }

        private bool EstLicenceProd
        {
            get
            {
                // A missing licence, a demo licence or an internal licence makes this false.
                return _installedLicence != null && !_installedLicence.IsDemo && !(_installedLicence.IsInternalLicence);
            }
        }

        private bool EstEnvironnementDev()
        {
            // A production runtime without a production licence counts as Dev.
            return RuntimeEnvironmentHelper.IsProductionEnvironment && !EstLicenceProd;
        }

        private bool EstEnvironnementTest()
        {
            return RuntimeEnvironmentHelper.IsTestEnvironment;
        }

        private bool EstEnvironnementPreProd()
        {
            return RuntimeEnvironmentHelper.IsPreProductionEnvironment;
        }

        private bool EstEnvironnementProd()
        {
            return RuntimeEnvironmentHelper.IsProductionEnvironment && this.EstLicenceProd;
        }

        /// <summary>
        /// The checks run in the order Prod, PreProd, Test, Dev and fall back to Debug. For
        /// example, a production runtime with a demo licence fails the Prod check and returns Dev,
        /// provided the PreProd and Test flags are false.
        /// </summary>
        public EnvironnementSystemInformation EnvironnementCourant
        {
            get
            {
                if (EstEnvironnementProd())
                {
                    return EnvironnementSystemInformation.Prod;
                }

                if (EstEnvironnementPreProd())
                {
                    return EnvironnementSystemInformation.PreProd;
                }

                if (EstEnvironnementTest())
                {
                    return EnvironnementSystemInformation.Test;
                }

                if (EstEnvironnementDev())
                {
                    return EnvironnementSystemInformation.Dev;
                }

                return EnvironnementSystemInformation.Debug;
            }
        }
    }
}
