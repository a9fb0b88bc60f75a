using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Progiciel.Data.Licence;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.SPA
{
    /// <summary>
    /// Fournisseur Adresse SPA Immobilisation Web
    /// </summary>
    public class FournisseurAdresseSPAImmobilisationWeb : FournisseurConfigHttpBase, IFournisseurConfigHttpComptaWeb
    {
        /// <summary>
        /// Obtient l'URL de base.
        /// </summary>
        public string Adresse
        {
            get
            {
                return Configuration.BaseUrl + "#/";
            }
        }
        /// <summary>
        /// Obtient ou définit les configurations HTTP pour chaque environnement.
        /// </summary>
        protected override Dictionary<EnvironnementSystemInformation, ConfigurationHttp> Configurations { get; set; } = new Dictionary<EnvironnementSystemInformation, ConfigurationHttp>() {
            { EnvironnementSystemInformation.Prod, new() { BaseUrl = "https://immo-web.example/" } },
            { EnvironnementSystemInformation.PreProd, new() { BaseUrl = "https://immo-web-preprod.example/" } },
            { EnvironnementSystemInformation.Test, new() { BaseUrl = "https://immo-web-qa.example/" } },
            { EnvironnementSystemInformation.Dev, new() { BaseUrl = "https://immo-web-dev.example/" } },
            { EnvironnementSystemInformation.Debug, new() { BaseUrl = "http://localhost:4201/" } },
        };

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FournisseurAdresseSPAImmobilisationWeb"/>.
        /// </summary>
        /// <param name="installedLicence">Licence installée.</param>
        public FournisseurAdresseSPAImmobilisationWeb(InstalledLicence installedLicence) : base(installedLicence)
        {
        }

        /// <summary>
        /// Permet de surcharger l'adresse
        /// </summary>
        protected override void SurchargeAdresse()
        {
            // A non-empty override in the settings replaces the base URL of whichever environment
            // is selected.
            if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebClient.AdresseSPAImmobilisationSurchargee))
            {
                Configuration.BaseUrl = ParametersComptaWeb.Default.ComptaWebClient.AdresseSPAImmobilisationSurchargee;
            }
        }
    }

}
