using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.MasterInformations;

namespace Lanlavik.ServiceModel.Configuration
{
    /// <summary>
    /// Informations de déploiement de l'application en cours d'exécution.
    /// </summary>
    public static class ConfigDeployment
    {
        /// <summary>
        /// Suffixe du fichier, posé par l'installation à côté de l'application, qui décrit les configurations clientes
        /// installées d'une application (<c>Radical.ServiceModel.Setup.Config</c>).
        /// </summary>
        public const string SetupConfigurationFileSuffix = ".ServiceModel.Setup.Config";

        /// <summary>
        /// Description de l'application en cours d'exécution (nom, radical, emplacement, versions) ;
        /// renseignée par l'application à son démarrage, null tant qu'elle ne l'a pas été.
        /// </summary>
        public static ApplicationDescription ApplicationInformations { get; set; }

        /// <summary>
        /// Configurations clientes installées pour une application : les éléments <c>clientConfiguration</c>
        /// (attributs <c>ref</c> et <c>configurationType</c>) de son fichier <c>Radical.ServiceModel.Setup.Config</c> ;
        /// aucune si le fichier n'est pas installé.
        /// </summary>
        /// <param name="radicalApplication">Radical de l'application</param>
        public static List<InstalledClientConfiguration> GetInstalledClientConfigurations(string radicalApplication)
        {
            List<InstalledClientConfiguration> configurations = new List<InstalledClientConfiguration>();
            string fichier = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, radicalApplication + SetupConfigurationFileSuffix);
            if (!File.Exists(fichier))
            {
                return configurations;
            }

            XmlDocument document = new XmlDocument();
            document.Load(fichier);
            foreach (XmlNode noeud in document.DocumentElement.SelectNodes(".//clientConfiguration"))
            {
                XmlElement element = (XmlElement)noeud;
                string nom = element.GetAttribute("ref");
                string type = element.GetAttribute("configurationType");
                if (string.IsNullOrEmpty(nom) || string.IsNullOrEmpty(type))
                {
                    continue;
                }
                configurations.Add(new InstalledClientConfiguration
                {
                    ConfigurationName = nom,
                    ConfigurationType = (ConfigurationType)Enum.Parse(typeof(ConfigurationType), type, true)
                });
            }
            return configurations;
        }
    }
}
