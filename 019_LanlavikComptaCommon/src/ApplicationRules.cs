using System.IO;

using Lanlavik.Compta.Common.Configurations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Licence;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Contient les règles métier communes des projets.
    /// </summary>
    public static class ApplicationRules
    {
        /// <summary>
        /// Donne le mode de fonctionnement de l'application à partir de la licence.
        /// </summary>
        /// <param name="licence">La licence.</param>
        /// <returns>Le mode de fonctionnement de l'application.</returns>
        public static ModeFonctionnementApplication DonnerModeFonctionnementApplication(InstalledLicence licence)
        {
            // A null licence, or a client kind not listed, gives Indetermine.
            if (licence != null)
            {
                switch (licence.ClientKind)
                {
                    case ClientKind.Cea:
                        return ModeFonctionnementApplication.Prestataire;
                    // A distributor licence is in Provider mode only when it carries a provider
                    // licence and the application name is "IS-CP" in any case; otherwise it is a
                    // plain Client.
                    case ClientKind.DistributorClientGp:
                        if (licence.ProviderLicence != null && string.Equals(licence.ApplicationName, "IS-CP", System.StringComparison.OrdinalIgnoreCase))
                        {
                            return ModeFonctionnementApplication.Partenaire;
                        }

                        return ModeFonctionnementApplication.Individuel;
                    case ClientKind.Customer:
                    // Customer and Simulation licences for "IS-CP" run in Cea mode, the same as a
                    // Cea client kind; any other application name runs as Client.
                    case ClientKind.Simulation:
                        if (string.Equals(licence.ApplicationName, "IS-CP", System.StringComparison.OrdinalIgnoreCase))
                        {
                            return ModeFonctionnementApplication.Prestataire;
                        }
                        return ModeFonctionnementApplication.Individuel;
                    default:
                        break;
                }
            }

            return ModeFonctionnementApplication.NonDefini;
        }

        /// <summary>
        /// Vérifie si la configuration type default est en mode FAH.
        /// </summary>
        /// <param name="configurationTypeDefault">Le type de configuration Default.</param>
        /// <returns>True si la configuration Default est en mode FAH, false sinon.</returns>
        public static bool EstConfigurationModeFAH(string configurationTypeDefault)
        {
            // The comparison ignores case, and a null value gives false.
            return string.Equals(configurationTypeDefault, "FAH", System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Vérifie si la configuration type default est en mode FAH ou en mode Ouverture CFGIP à des partenaires.
        /// </summary>
        /// <param name="estModeFAH">True si la configuration Default est en mode FAH.</param>
        /// <param name="modeFonctionnement">Le mode de fonctionnement de l'application.</param>
        /// <returns>True si la configuration Default est en mode FAH ou en mode Ouverture CFGIP à des partenaires, false sinon.</returns>
        public static bool EstConfigurationFAHOuPartenaire(bool estModeFAH, ModeFonctionnementApplication modeFonctionnement)
        {
            // Provider mode counts as opening to partners even when the configuration is not FAH.
            return (modeFonctionnement.Equals(ModeFonctionnementApplication.Partenaire)) || estModeFAH;
        }

        /// <summary>
        /// Donne le chemin du répetoire racine des dossiers.
        /// </summary>
        /// <param name="fournisseurDonneesConfigInstallation">Fournisseur de données de la configuration d'installation.</param>
        /// <returns>Le chemin du répertoire racine des dossiers.</returns>
        public static string ObtenirCheminRepertoireDossiers(IFournisseurDonneesConfigInstallation fournisseurDonneesConfigInstallation)
        {
            string cheminRepertoireDossiers = string.Empty;

            string cheminRepertoireBDD = fournisseurDonneesConfigInstallation.ObtenirCheminRepertoireBDD();
            // An empty path or the keyword "default" in any case falls back to the parent folder
            // of the service parameters path.
            if (string.IsNullOrEmpty(cheminRepertoireBDD) ||
                cheminRepertoireBDD.Equals("default", System.StringComparison.OrdinalIgnoreCase))
            {
                // Path.GetDirectoryName keeps only the parent, so the file or last folder name of
                // the configured path is dropped.
                cheminRepertoireDossiers = Path.GetDirectoryName(fournisseurDonneesConfigInstallation.ObtenirCheminRepertoireParamsServices());
            }
            else
            {
                cheminRepertoireDossiers = Path.GetDirectoryName(cheminRepertoireBDD);
            }

            return cheminRepertoireDossiers;
        }

        /// <summary>
        /// Obtient l'environnement d'exécution de l'application.
        /// </summary>
        /// <returns>La valeur de l'environnement d'exécution de l'application.</returns>
        public static EnvironnementExecution ObtenirEnvironnementExecution()
        {
            // Checked in order Production, PreProduction, Test, so if several flags are set the
            // first one wins.
            if (RuntimeEnvironmentHelper.IsProductionEnvironment)
            {
                return EnvironnementExecution.Prod;
            }
            else if (RuntimeEnvironmentHelper.IsPreProductionEnvironment)
            {
                return EnvironnementExecution.PreProd;
            }
            else if (RuntimeEnvironmentHelper.IsTestEnvironment)
            {
                return EnvironnementExecution.Test;
            }

            return EnvironnementExecution.NonDefini;
        }
    }
}
