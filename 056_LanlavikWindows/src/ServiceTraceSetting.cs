using System;
using System.IO;
using System.Diagnostics;
using Lanlavik.Configuration;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Gere les parametres de l'activation des traces
    /// </summary>
    public static class ServiceTraceSetting
    {
        /// <summary>
        /// Parametre principal
        /// </summary>
        private const string _serviceTraceFlag = "ServiceTrace";

        /// <summary>
        /// Logname par défaut
        /// </summary>
        private const string _defaultLogFileName = "app_messages.svclog";

        /// <summary>
        /// Obtient les information de l'activation des trace le chemin du fichier de log
        /// </summary>
        /// <exception cref="System.NotSupportedException">Le chemin pour l'instance contient une non suppoté caractère.</exception>
        public static bool IsActiveServiceTrace
        {
            get
            {
                // The flag counts as active only if a non-empty value is given, so the flag alone
                // with an empty value turns tracing off.
                return !string.IsNullOrEmpty(CommandLineHelper.GetValueFlag(_serviceTraceFlag, string.Empty));
            }
        }

        /// <summary>
        /// Obtient le chemin du fichier spécifié dans les parametres de la ligne de commande
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Le chemin est null ou une chaîne vide ("")</exception>
        /// <exception cref="System.NotSupportedException">Le chemin pour l'instance contient une non suppoté caractère.</exception>
        /// <exception cref="System.ArgumentException">e.g The path parameter is a zero-length string, contains only white space, or contains one or more invalid characters.-or-path refers to a non-file device, such as "con:", "com1:", "lpt1:", etc., in an NTFS environment. </exception>
        public static string ServiceTraceLogFile
        {
            //
            // Accesseur GET
            // 
            get
            {
                //S'il n'y a pas de demande d'activation de trace, le log file est vide
                if (!IsActiveServiceTrace)
                {
                    return string.Empty;
                }
                else
                {
                    string serviceTracePath = CommandLineHelper.GetValueFlag(_serviceTraceFlag, string.Empty);
                    //Si le path n'est pas fournie par l'utilisateur, on prend le fichier messages par défaut
                    //Le fichier appMesages sera dans le repertoir Lanlavik.Configuration.SetupParameters.Default.Client.ApplicationParamsDirectoryPath
                    //qui est défini lors de l'installation
                    if (serviceTracePath.ToUpper() == "TRUE")
                    {
                        // The default file is placed in the installation's parameters directory,
                        // for example that directory joined with "app_messages.svclog".
                        serviceTracePath = Path.Combine(SetupParameters.Default.Client.ApplicationParamsDirectoryPath, _defaultLogFileName);
                    }

                    //Le chemin est résolu par rapport au répertoire courant
                    if (!string.IsNullOrEmpty(serviceTracePath))
                    {
                        // A relative path is resolved against the current directory when the
                        // property is read, so the result depends on the working directory at that
                        // moment.
                        serviceTracePath = Path.GetFullPath(serviceTracePath);
                    }
                    else
                    {
                        // Reaching this branch only logs a line and still returns the empty path.
                        Trace.WriteLine("Les traces Wcf sont activées, mais aucun chemin de log n'est spécifié.");
                    }

                    return serviceTracePath;
                }
            }
        }
    }
}
