/*
 * Supplies the HTTP configuration for the reference-data service. It sets the area to
 * accounting-files, adds a local debug entry to the per-environment settings, and replaces address
 * parts and headers from the application's ComptaWeb parameters when they are set. For the
 * address, the client parameter wins, and the service parameter is used only when the client one
 * is empty. Adresse builds the base URL from the configuration each time it is read, so it
 * reflects changes made to the configuration before the read.
 */
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Progiciel.Data.Licence;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    public class FournisseurConfigHttpClientReferentielWeb : FournisseurConfigHttpClientBase, IFournisseurConfigHttpClientComptaWeb<Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings>
    {
        public FournisseurConfigHttpClientReferentielWeb(InstalledLicence installedLicence) : base(installedLicence)
        {
            // Runs after the base constructor, so it replaces any Area value the base left in the
            // configuration.
            this.Configuration.Area = "accounting-files";
        }

        public string Adresse => this.Configuration.ProvideBaseUrl();

        /// <summary>
        /// Récupère la configuration importante
        /// </summary>
        protected override Dictionary<EnvironnementSystemInformation, Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings> Configurations
        {
            get
            {
                // The debug entry is added on the first read and only when it is absent. Repeated
                // reads therefore never hit Dictionary.Add's duplicate-key exception, and a Debug
                // entry that already exists is kept.
                if (!base.Configurations.ContainsKey(EnvironnementSystemInformation.Debug))
                {
                    base.Configurations.Add(EnvironnementSystemInformation.Debug, new Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings()
                    {
                        Version = 1,
                        Scheme = "http",
                        Host = "localhost",
                        Port = 5175
                    });
                }
                return base.Configurations;
            }
            set => base.Configurations = value;
        }

        /// <summary>
        /// Définition manuel de l'adresse
        /// </summary>
        protected override void SurchargeAdresse()
        {
            // The override must be an absolute URI, or the Uri constructor throws. A value with
            // scheme https, host h, port 8443 and path /api/ sets those four parts. When the value
            // has no explicit port, Uri supplies the scheme default, 443 for https.
            if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebClient.AdresseReferentielSurchargee))
            {
                var adresse = new Uri(ParametersComptaWeb.Default.ComptaWebClient.AdresseReferentielSurchargee);

                this.Configuration.Port = adresse.Port;
                this.Configuration.Host = adresse.Host;
                this.Configuration.Scheme = adresse.Scheme;
                this.Configuration.PathTemplate = adresse.PathAndQuery;
            }
            else if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebService.AdresseReferentielSurchargee))
            {
                var adresse = new Uri(ParametersComptaWeb.Default.ComptaWebService.AdresseReferentielSurchargee);

                this.Configuration.Port = adresse.Port;
                this.Configuration.Host = adresse.Host;
                this.Configuration.Scheme = adresse.Scheme;
                this.Configuration.PathTemplate = adresse.PathAndQuery;
            }
        }

        /// <summary>
        /// Définition manuel du numéro de version
        /// </summary>
        protected override void SurchargeVersion()
        {
            if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebClient.AdresseReferentielSurchargee) && int.TryParse(ParametersComptaWeb.Default.ComptaWebClient.AdresseReferentielSurchargee, out int version))
            {
                this.Configuration.Version = version;
            }
            else if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebService.AdresseReferentielSurchargee) && int.TryParse(ParametersComptaWeb.Default.ComptaWebService.AdresseReferentielSurchargee, out int version_))
            {
                this.Configuration.Version = version_;
            }
        }

        protected override void SurchargeHeaders()
        {
            // Headers are given as a JSON object of string pairs, for example {"X-Name":"value"},
            // and are deserialized into a dictionary before being applied.
            if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebClient.HeadersReferentielSurchargee))
            {
                this.Configuration.SurchargeHeaders(
                    JsonConvert.DeserializeObject<Dictionary<string, string>>(ParametersComptaWeb.Default.ComptaWebClient.HeadersReferentielSurchargee));
            }
            else if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebClient.HeadersReferentielSurchargee))
            {
                this.Configuration.SurchargeHeaders(
                    JsonConvert.DeserializeObject<Dictionary<string, string>>(ParametersComptaWeb.Default.ComptaWebClient.HeadersReferentielSurchargee));
            }
        }
    }
}
