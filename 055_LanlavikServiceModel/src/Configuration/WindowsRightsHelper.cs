using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Lanlavik.ServiceModel.Configuration
{
    /// <summary>
    /// Droits Windows de l'utilisateur courant.
    /// </summary>
    public static class WindowsRightsHelper
    {
        private const int TokenElevationTypeInformation = 18;
        private const int TokenElevationTypeDefault = 1;

        /// <summary>
        /// Cherche si l'utilisateur courant peut obtenir les droits d'administrateur : un jeton élevé ou
        /// restreint par le contrôle de compte (élevable) le peut ; un jeton ordinaire le peut s'il est
        /// administrateur.
        /// </summary>
        /// <param name="isAbleToElevate">Vrai si l'utilisateur peut s'élever</param>
        /// <param name="error">Erreur rencontrée, null si la réponse a pu être établie</param>
        /// <returns>Faux si la réponse n'a pu être établie</returns>
        public static bool TryToKnowIfCurrentUserAbleToElevate(out bool isAbleToElevate, out Exception error)
        {
            isAbleToElevate = false;
            error = null;
            try
            {
                using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                {
                    int elevationType;
                    int returnedLength;
                    if (!GetTokenInformation(identity.Token, TokenElevationTypeInformation, out elevationType, sizeof(int), out returnedLength))
                    {
                        error = new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                        return false;
                    }

                    isAbleToElevate = elevationType != TokenElevationTypeDefault
                        || new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
                    return true;
                }
            }
            catch (Exception ex)
            {
                error = ex;
                return false;
            }
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool GetTokenInformation(IntPtr tokenHandle, int tokenInformationClass, out int tokenInformation, int tokenInformationLength, out int returnLength);
    }
}
