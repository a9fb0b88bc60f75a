/*
 * Configures the HTTP client settings for the fixed-assets web API. It sets the area to
 * "fixed-assets" and adds a local Debug entry to the base configurations when there is none. It
 * also implements the base class hooks for the address, API version and headers. For each of
 * these, the ComptaWebClient setting is checked before the ComptaWebService one. Adresse gives the
 * base URL computed from the resulting configuration.
 */
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Progiciel.Data.Licence;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;

public class FournisseurConfigHttpClientImmobilisationWeb : FournisseurConfigHttpClientBase, IFournisseurConfigHttpClientComptaWeb<Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings>, IFournisseurConfigHttpComptaWeb
{
    /// <summary>
    /// Computed again from Configuration on each read, so any override applied to Configuration
    /// shows up here.
    /// </summary>
    public string Adresse => Configuration.ProvideBaseUrl();

    /// <summary>
    /// Adds the Debug entry the first time the dictionary is read, if it is missing: scheme http,
    /// host localhost, port 5000, version 1. An existing Debug entry is left untouched.
    /// </summary>
    protected override Dictionary<EnvironnementSystemInformation, Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings> Configurations
    {
        get
        {
            if (!base.Configurations.ContainsKey(EnvironnementSystemInformation.Debug))
            {
                base.Configurations.Add(EnvironnementSystemInformation.Debug, new Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings { Version = 1, Scheme = "http", Host = "localhost", Port = 5000 });
            }


            return base.Configurations;
        }
        set => base.Configurations = value;
    }

    public FournisseurConfigHttpClientImmobilisationWeb(InstalledLicence installedLicence) : base(installedLicence)
    {
        // Runs after the base constructor, so the area is set on the configuration the base class
        // produced.
        Configuration.Area = "fixed-assets";
    }

    protected override void SurchargeAdresse()
    {
        if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebClient.AdresseImmobilisationSurchargee))
        {
            var uri = new Uri(ParametersComptaWeb.Default.ComptaWebClient.AdresseImmobilisationSurchargee);
            Configuration.Port = uri.Port;
            Configuration.Host = uri.Host;
            Configuration.Scheme = uri.Scheme;
            Configuration.PathTemplate = uri.PathAndQuery;

            return;
        }

        if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebService.AdresseImmobilisationSurchargee))
        {
            var uri = new Uri(ParametersComptaWeb.Default.ComptaWebService.AdresseImmobilisationSurchargee);
            Configuration.Port = uri.Port;
            Configuration.Host = uri.Host;
            Configuration.Scheme = uri.Scheme;
            Configuration.PathTemplate = uri.PathAndQuery;
        }
    }

    /// <summary>
    /// Unlike the address, the client value only wins if it parses as an integer. A client value of
    /// "abc" with a service value of "2" gives version 2. If neither parses, the version stays as
    /// configured.
    /// </summary>
    protected override void SurchargeVersion()
    {
        if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebClient.VersionApiImmobilisationSurchargee) && int.TryParse(ParametersComptaWeb.Default.ComptaWebClient.VersionApiImmobilisationSurchargee, out var version))
        {
            Configuration.Version = version;
        }
        else if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebService.VersionApiImmobilisationSurchargee) && int.TryParse(ParametersComptaWeb.Default.ComptaWebService.VersionApiImmobilisationSurchargee, out var version1))
        {
            Configuration.Version = version1;
        }
    }

    /// <summary>
    /// Each setting must be a JSON object of string pairs, as in {"X":"1"}. A non-empty client
    /// value is used even if the service value is set. Malformed JSON makes JsonConvert throw.
    /// </summary>
    protected override void SurchargeHeaders()
    {
        if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebClient.HeadersImmobilisationSurchargee))
        {
            Configuration.SurchargeHeaders(JsonConvert.DeserializeObject<Dictionary<string, string>>(ParametersComptaWeb.Default.ComptaWebClient.HeadersImmobilisationSurchargee));
        }
        else if (!string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebService.HeadersImmobilisationSurchargee))
        {
            Configuration.SurchargeHeaders(JsonConvert.DeserializeObject<Dictionary<string, string>>(ParametersComptaWeb.Default.ComptaWebService.HeadersImmobilisationSurchargee));
        }
    }
}
