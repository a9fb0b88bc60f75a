/*
 * Launches GC.Application from the Client folder under the directory returned by
 * ApplicationHelper.ObtenirRepertoireeExeGcGi. Callers either supply the whole command line or use
 * the defaults built from the current ClientContext, with /RETOURCO optionally appended.
 */
using Lanlavik.CFGIP.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Security;
using Lanlavik.Security.Cryptography;
using Lanlavik.Windows.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Versioning;
using System.Text;

namespace Lanlavik.Compta.Common
{
    public static class PilotageRalleRoHelper
    {
        /// <summary>
        /// Builds the domain, the quoted data set label, the login and, when present and non-empty,
        /// the encrypted password, followed by NOSPLASHSCREEN and DEBUG. It returns the builder
        /// rather than a string so that LancementRalleRoAvecRetourCO can append to it.
        /// </summary>
        private static StringBuilder ConstruireArgumentsParDefaut()
        {
            StringBuilder arguments = new();
            arguments.Append(" /IP.Authentication.DomainId=");
            arguments.Append(ClientContext.Current.DomainId);
            arguments.Append(" /IP.Authentication.DataSetLabel=");
            arguments.Append("\"").Append(ClientContext.Current.DataSetLabel).Append("\"");
            arguments.Append(" /IP.Authentication.Login=");
            arguments.Append(ClientContext.Current.AuthenticatedUser.Login);

            if (ClientContext.Current.AuthenticatedUser.ClientPassword != null)
            {
                string motDePasse = SecureStringHelper.ConvertToString(ClientContext.Current.AuthenticatedUser.ClientPassword);
                if (!string.IsNullOrEmpty(motDePasse))
                {
                    arguments.Append(" /IP.Authentication.EncryptedPassword=");
                    arguments.Append(SymetricCryptography.EncryptString(motDePasse, "ConstruireArgumentsParDefaut"));
                }
            }

            arguments.Append(" /NOSPLASHSCREEN ");
            arguments.Append(" /DEBUG ");
            return arguments;
        }

        /// <summary>
        /// The arguments are passed as given. When the directory or the executable is missing,
        /// nothing starts and the result stays free of errors; errors from StartProcess are merged
        /// into it.
        /// </summary>
        public static BusinessResult LancementRalleRo(string argumentsLigneCommande)
        {
            BusinessResult result = new();

            string repertoire = ApplicationHelper.ObtenirRepertoireeExeGcGi();

            if (!string.IsNullOrEmpty(repertoire) && Directory.Exists(repertoire))
            {
                if (Directory.Exists(Path.Combine(repertoire, "Client"))
                     && File.Exists(Path.Combine(repertoire, @"Client\GC.Application.exe")))
                {
                    ProcessStartInfo startInfo = new()
                    {
                        WorkingDirectory = Path.Combine(repertoire, "Client"),
                        FileName = Path.Combine(repertoire, @"Client\GC.Application.exe"),
                        Arguments = argumentsLigneCommande,
                        CreateNoWindow = true
                    };

                    BusinessResult lancementProcessResult = new();
                    Lanlavik.Windows.Data.CommandLineHelper.StartProcess(startInfo, lancementProcessResult);
                    result.Merge(lancementProcessResult);
                }
            }

            return result;
        }

        /// <summary>
        /// Same as the overload above, called with the default arguments.
        /// </summary>
        public static BusinessResult LancementRalleRo()
        {
            return LancementRalleRo(ConstruireArgumentsParDefaut().ToString());
        }


        /// <summary>
        /// Appends /RETOURCO after the default arguments, which already end with DEBUG.
        /// </summary>
        public static BusinessResult LancementRalleRoAvecRetourCO()
        {
            StringBuilder arguments = ConstruireArgumentsParDefaut();
            arguments.Append(" /RETOURCO");
            return LancementRalleRo(arguments.ToString());
        }
    }
}
