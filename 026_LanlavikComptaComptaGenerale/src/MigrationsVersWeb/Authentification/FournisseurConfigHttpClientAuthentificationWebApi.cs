using Lanlavik.Compta.Authenticate.Api.WebApiClient.Settings;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI;
using Lanlavik.Progiciel.Data.Licence;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Authentification
{
    /// <summary>
    /// Configuration HTTP de l'API d'authentification des services web. Ses chemins partent de la racine de
    /// l'hôte et portent leur version : elle est jointe sur l'hôte (schéma, hôte, port) et avec les en-têtes
    /// du service du référentiel de l'environnement courant.
    /// </summary>
    public class FournisseurConfigHttpClientAuthentificationWebApi : FournisseurConfigHttpClientBase
    {
        public FournisseurConfigHttpClientAuthentificationWebApi(InstalledLicence installedLicence) : base(installedLicence)
        {
        }

        /// <summary>
        /// Configuration de l'environnement courant.
        /// </summary>
        public new AuthenticateWebApiClientSettings Configuration
        {
            get { return (AuthenticateWebApiClientSettings)base.Configuration; }
        }

        /// <summary>
        /// Configurations par environnement : celle de l'environnement courant est créée à la première lecture,
        /// avec un chemin à la racine de l'hôte.
        /// </summary>
        protected override Dictionary<EnvironnementSystemInformation, WebApiClientSettings> Configurations
        {
            get
            {
                Dictionary<EnvironnementSystemInformation, WebApiClientSettings> configurations = base.Configurations;
                EnvironnementSystemInformation environnement = EnvironnementCourant;
                if (!configurations.ContainsKey(environnement))
                {
                    configurations.Add(environnement, new AuthenticateWebApiClientSettings() { PathTemplate = "/" });
                }
                return configurations;
            }
            set => base.Configurations = value;
        }

        /// <summary>
        /// L'adresse est celle de l'hôte du service du référentiel (paramétrage ou adresse locale en Debug).
        /// </summary>
        protected override void SurchargeAdresse()
        {
            WebApiClientSettings referentiel = new FournisseurConfigHttpClientReferentielWeb(_installedLicence).Configuration;
            this.Configuration.Scheme = referentiel.Scheme;
            this.Configuration.Host = referentiel.Host;
            this.Configuration.Port = referentiel.Port;
        }

        /// <summary>
        /// Les chemins de l'API d'authentification portent leur version : rien à surcharger.
        /// </summary>
        protected override void SurchargeVersion()
        {
        }

        /// <summary>
        /// Les en-têtes sont ceux du service du référentiel.
        /// </summary>
        protected override void SurchargeHeaders()
        {
            WebApiClientSettings referentiel = new FournisseurConfigHttpClientReferentielWeb(_installedLicence).Configuration;
            this.Configuration.SurchargeHeaders(referentiel.Headers);
        }
    }
}
