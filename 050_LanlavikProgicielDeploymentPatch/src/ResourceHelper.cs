/*
 * Looks up localized strings in resource files embedded in the assembly, choosing one file per
 * call for the forced or current UI culture. GetString opens that file's stream, scans its entries
 * for an exact key, and falls back to the key itself when anything fails.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace Lanlavik.Progiciel.Deployment.Patch
{
    /// <summary>
    /// Provides easy access to the resources defined in the resources file.
    /// </summary>
    internal static class ResourceHelper
    {
        /// <summary>
        /// Recherche la chaine correspondant à la culture actuelle dans les resources, en respectant l'ordre de priorité 
        /// suivant :
        /// 1) Langue et Région properement localisées  (ex: fr-FR)
        /// 2) Langue correspondante sans région  (ex: fr)
        /// 3) Retour à en-GB (anglais du Royaume-Uni)
        /// 4) Retour à fr-FR (français de France)
        /// </summary>
        internal static string GetString(string id)
        {
            string str = id;

            using (Stream stream = GetResourcesStream())
            {
                try
                {
                    using (ResourceReader resourceReader = new ResourceReader(stream))
                    {
                        // Entries are scanned in order with an ordinal, case-sensitive key match;
                        // when none matches, First throws and the catch below returns the id.
                        str = resourceReader.OfType<DictionaryEntry>().First(entry => entry.Key.ToString().Equals(id, StringComparison.Ordinal)).Value.ToString();
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // The warning goes to the event log under the source shown; if writing it
                        // fails too, that failure is ignored and the id is still returned.
                        System.Diagnostics.EventLog.WriteEntry("Application Error",
                          $"Lanlavik.PatchInstaller : Non-blocking error while accessing resources : {ex}",
                          System.Diagnostics.EventLogEntryType.Warning);
                    }
                    catch
                    { }

                    str = id;
                }
            }

            return str;
        }

        internal static CultureInfo ForcedCulture { get; set; }

        /// <summary>
        /// ForcedCulture, when set, overrides the thread's UI culture for every later lookup.
        /// </summary>
        internal static CultureInfo CurrentCulture => ForcedCulture ?? CultureInfo.CurrentUICulture;


        private static Stream GetResourcesStream()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            var manifestResources = assembly.GetManifestResourceNames();
            CultureInfo culture = CurrentCulture;
            // Underscores in resource names become dots before matching, so for culture fr-FR a
            // name matches only if, once converted, it ends with "PatchRes.fr-FR.resources".
            string resourceName = manifestResources.FirstOrDefault(res => res.Replace('_', '.').EndsWith("PatchRes." + culture.IetfLanguageTag + ".resources", StringComparison.OrdinalIgnoreCase));

            if (resourceName == null)
            {
                string language = culture.TwoLetterISOLanguageName;
                // The second try compares the two characters found 15 from the end with the
                // language code. In "PatchRes_fr_FR.resources" the last 15 characters are
                // "fr_FR.resources", whose first two are "fr".
                resourceName = manifestResources.FirstOrDefault(res => string.Equals(res.Substring(res.Length - 15, 2), language, StringComparison.OrdinalIgnoreCase));
            }

            if (resourceName == null)
            {
                // The third choice is the en-GB file, and the fixed fr-FR name below is the last
                // resort.
                resourceName = manifestResources.FirstOrDefault(T => T.EndsWith("PatchRes_EN_GB.resources", StringComparison.OrdinalIgnoreCase));
            }


            if (resourceName == null)
            {
                resourceName = @"Lanlavik.Progiciel.Deployment.Patch.Resources.PatchRes_fr_FR.resources";
            }

            return assembly.GetManifestResourceStream(resourceName);
        }
    }
}
