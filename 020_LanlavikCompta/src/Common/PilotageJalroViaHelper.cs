/*
 * Starts a new instance of the running executable, named by CommandLineHelper.ExeName, in the
 * current directory with /INSTANCE:SLAVE and no splash screen. It does not wait for the process or
 * return a result, so exceptions from Process.Start reach the caller.
 */
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Security;
using Lanlavik.Security.Cryptography;
using System.Diagnostics;
using System.IO;
using System.Runtime.Versioning;
using System.Text;

namespace Lanlavik.Compta.Common
{
    public static class PilotageJalroViaHelper
    {
        public static void LancementAutreInstanceTortalia()
        {
            Process jalroVia = new()
            {
                StartInfo =
                {
                    FileName = Lanlavik.CommandLineHelper.ExeName,
                    WorkingDirectory = Directory.GetCurrentDirectory(),
                    CreateNoWindow = true
                }
            };

            StringBuilder arguments = new();
            arguments.Append(" /INSTANCE:SLAVE");
            arguments.Append(" /NOSPLASHSCREEN ");

            // Authentication arguments, including the encrypted password when one is available,
            // are passed only when ApplicationGCHelper.EstIndivBaseGC returns false. Otherwise the
            // new instance gets no credentials on its command line.
            if (!ApplicationGCHelper.EstIndivBaseGC())
            {
                // Unlike the other launch helpers, this one also passes the ClientId.
                arguments.Append(" /IP.Authentication.ClientId=");
                arguments.Append(ClientContext.Current.ClientId);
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
                        arguments.Append(SymetricCryptography.EncryptString(motDePasse, "LancementAutreInstanceTortalia"));
                    }
                }
            }

            // DEBUG and NOREMONTESVG are forwarded only when the current command line carries them
            // with a non-empty value.
            if (!string.IsNullOrEmpty(Lanlavik.CommandLineHelper.GetValueFlag("DEBUG", string.Empty)))
            {
                arguments.Append(" /DEBUG");
            }

            if (!string.IsNullOrEmpty(Lanlavik.CommandLineHelper.GetValueFlag("NOREMONTESVG", string.Empty)))
            {
                arguments.Append(" /NOREMONTESVG");
            }

            jalroVia.StartInfo.Arguments = arguments.ToString();
            jalroVia.Start();
        }
    }
}
