/*
 * Starts Word through COM interop, reads its version and build into a dictionary, and quits it
 * again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Office.Interop.Word;
using Lanlavik.Windows.Office;

namespace Lanlavik.Windows.Office
{
    internal class WordByInteropOfficeHelper
    {
        // ************
        // API :
        // ************

        /// <summary>
        /// Accès aux informations Word spécifiques de la version installée de ce poste
        /// </summary>
        /// <returns>Informations Word</returns>
        public static Dictionary<string, string> GetWordVersionInformation()
        {
            // Each call launches its own Word instance, so the call is slow and needs Word
            // installed.
            Application wordApplication = new ApplicationClass();

            try
            {
                // Keys are "Version" and "Build"; the build is formatted with the invariant
                // culture.
                Dictionary<string, string> infos = new Dictionary<string, string> 
                {
                    {"Version", wordApplication.Version},
                    {"Build", wordApplication.Build.ToString(CultureInfo.InvariantCulture)}
                };
                return infos;
            }
            finally
            {
                // Runs in finally so Word quits even if reading a property throws; Type.Missing
                // leaves the three optional Quit arguments at Word's defaults.
                wordApplication.Quit(Type.Missing, Type.Missing, Type.Missing);
            }
        }
    }
}
