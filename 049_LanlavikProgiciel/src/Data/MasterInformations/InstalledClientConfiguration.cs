using Lanlavik.ServiceModel.Configuration;

namespace Lanlavik.Progiciel.Data.MasterInformations
{
    /// <summary>
    /// Configuration cliente installée pour une application : son nom et son type.
    /// </summary>
    public class InstalledClientConfiguration
    {
        /// <summary>
        /// Nom de la configuration cliente.
        /// </summary>
        public string ConfigurationName { get; set; }

        /// <summary>
        /// Type de la configuration cliente.
        /// </summary>
        public ConfigurationType ConfigurationType { get; set; }
    }
}
