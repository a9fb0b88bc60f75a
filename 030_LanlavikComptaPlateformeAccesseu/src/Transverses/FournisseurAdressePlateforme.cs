/*
 * Picks the platform base address from configuration, the installed licence and the runtime
 * environment. The constructor reads the override address once. Each read of Adresse then runs the
 * selection rules again against that stored override.
 */
using System;
using System.Net; 
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Licence;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses;

public class FournisseurAdressePlateforme : IFournisseurAdressePlateforme
{
    private const string _adresseDebugLocal = "https://localhost:44395/";
    private const string _adresseProd = "https://platform.example:443/";
    private const string _adressePreProd = "https://preprod-platform.example:443/";
    private const string _adresseTest = "https://test-platform.example:443/";
    private readonly InstalledLicence _installedLicence;
    private bool? UtiliserAdresseDebugLocal { get; set; } = null;
    /// <summary>
    /// A null licence, a demo licence or an internal licence all count as non-production.
    /// </summary>
    private bool EstLicenceProd => _installedLicence != null && !_installedLicence.IsDemo && !_installedLicence.IsInternalLicence;
    private string AdresseSurchargee { get; set; } = string.Empty;

    /// <summary>
    /// Adresse d'accès à la plateforme. Sa valeur dépend du contexte d'exécution.
    /// </summary>
    public string Adresse => ObtenirAdresse();
    
    public FournisseurAdressePlateforme(InstalledLicence installedLicence)
    {
        _installedLicence = installedLicence;
        DefinirAdresseSurchargee();
    }

    /// <summary>
    /// The service-side override takes priority; the client-side value is used only when the
    /// service value is null or empty.
    /// </summary>
    private void DefinirAdresseSurchargee()
      => AdresseSurchargee = string.IsNullOrEmpty(ParametersPFI.Default.Service.AdresseSurchargee) ? ParametersPFI.Default.Client.AdresseSurchargee : ParametersPFI.Default.Service.AdresseSurchargee;

    /// <summary>
    /// Retourne le point d'accès de test pour le développement local
    /// </summary>
    private string ObtenirAdresseDebug()
    {
        if (UtiliserAdresseDebugLocal == null)
        {
            try
            {
                using (var wbResponse = (HttpWebResponse)WebRequest.Create(_adresseDebugLocal).GetResponse())
                {
                    UtiliserAdresseDebugLocal = wbResponse == null || wbResponse.StatusCode != HttpStatusCode.OK;
                }
            }
            catch (WebException ex)
            {
                UtiliserAdresseDebugLocal = ex.Status == WebExceptionStatus.ProtocolError;
            }
            catch (Exception)
            {
                UtiliserAdresseDebugLocal = false;
            }
        }

        if (UtiliserAdresseDebugLocal == true)
        {
            return _adresseDebugLocal;
        }
        if (!string.IsNullOrEmpty(AdresseSurchargee))
        {
            return AdresseSurchargee;
        }

        return _adresseTest;
    }

    /// <summary>
    /// Rules are tried in order: a non-empty override, then production environment with a
    /// production licence, then preproduction environment, then test.
    /// </summary>
    private string ObtenirAdresseRelease()
    {
        if (!string.IsNullOrEmpty(AdresseSurchargee))
        {
            // An override such as a bare relative path is not an absolute URI, so it throws
            // instead of falling back to the environment rules.
            if (!Uri.IsWellFormedUriString(AdresseSurchargee, UriKind.Absolute))
            {
                throw new UriFormatException(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.Erreurs.PI.AdresseSurchargeeInvalide"));
            }
            return AdresseSurchargee;
        }
        if (EstEnvironnementClient())
        {
            return _adresseProd;
        }
        // This check comes before the test rule, so a preproduction environment gets the
        // preproduction address even with a demo licence, which would also match the test rule.
        if (RuntimeEnvironmentHelper.IsPreProductionEnvironment)
        {
            return _adressePreProd;
        }
        if (EstEnvironnementTest())
        {
            return _adresseTest;
        }
        // Reached only with a production licence in an environment that is none of production,
        // preproduction or test.
        return string.Empty;
    }

    /// <summary>
    /// True for any non-production licence, whatever the environment.
    /// </summary>
    private bool EstEnvironnementTest() => RuntimeEnvironmentHelper.IsTestEnvironment || !EstLicenceProd;
    private bool EstEnvironnementClient() => RuntimeEnvironmentHelper.IsProductionEnvironment && EstLicenceProd;
    private string ObtenirAdresse()
    {
        return ObtenirAdresseRelease();
    }

    /// <summary>
    /// Uses ordinal comparison on a freshly computed address, so an override exactly equal to the
    /// production address also returns true.
    /// </summary>
    public bool EstAdresseProd()
    {
        return string.Equals(_adresseProd, Adresse);
    }
}
