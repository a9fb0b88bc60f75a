using Lanlavik.Configuration;
using Lanlavik.Logging;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Logging
{
    /// <summary>
    /// Classe qui instancie un logger selon la configuration des paramètres
    /// </summary>
    public static class ClientLoggerFactory
    {
        /// <summary>
        /// Instancie un Logger pour un répertoire donné.
        /// Le <paramref name="name"/> passé sert actuellement à ajouter une entrée dans la source de trace.
        /// </summary>
        /// <param name="name">Nom du logger</param>
        /// <returns></returns>
        public static ILogger CreateTextFileLogger(string name)
        {
            // File logging is off when the module logging setting is unset.
            return LoggerFactory.CreateTextFileLogger(name, SetupParameters.Default.Client.ApplicationParamsDirectoryPath, ClientLoggingParameters.Default.ModuleLogging.IsActive ?? false);
        }
    }
}
