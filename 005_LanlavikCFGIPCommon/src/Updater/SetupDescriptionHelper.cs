/*
 * Decides whether an update package description applies to the running application, and reads the
 * updater file name and extension from a container description. VerifieValiditePackage checks the
 * application name, the operating system, an inclusive version range and an inclusive date range.
 * It treats a bound that is missing or can't be parsed as open. Version bounds go through
 * ComparerVersion, which compares only major, minor and build.
 */
using Lanlavik.Data.Deployment;
using System;
using Lanlavik.Data.Package;

namespace Lanlavik.CFGIP.Common.Updater
{
    public static class SetupDescriptionHelper
    {

        /// <summary>
        /// return false if SetupDescription Serialization contains only common properties or Null values
        /// </summary>
        /// <param name="description">SetupDescription Serialization to check if is valid</param>
        /// <param name="versionCourante">The version of application buildable by this update</param>
        /// <returns>is valid package or ignore</returns>
        public static Boolean VerifieValiditePackage(SetupDescription description, Version versionCourante, String applicationName)
        {
            // A null description or version, or an application name that differs from the
            // description's, rejects the package at once.
            if (description != null && versionCourante != null && Object.Equals(description.ApplicationName, applicationName))
            {
                // An empty OS list means the package fits any operating system.
                if (description.OSVersions.Count == 0 || description.OSVersions.Contains(ExtendedOSHelper.CurrentOSInfo.ToString()) )
                {
                    Version newVersion;
                    Version oldVersion;

                    // A version bound that Version.TryParse cannot read, or a date left at
                    // default(DateTime), is not tested.
                    Boolean needTestMin = false;
                    Boolean needTestMax = false;
                    Boolean needTestDateMin = false;
                    Boolean needTestDateMax = false;
                    
                    if (Version.TryParse(description.VersionMin, out newVersion))
                    { needTestMin = true; }

                    if (Version.TryParse(description.VersionMax, out oldVersion))
                    { needTestMax = true; }

                    if (description.ValidityMinDate != default(DateTime))
                    { needTestDateMin = true; }

                    if (description.ValidityMaxDate != default(DateTime))
                    { needTestDateMax = true; }

                    // Bounds are inclusive and dates are compared by day only. With VersionMin
                    // 14.9 and VersionMax 14.10.2, a current version of 14.10.2 passes and 14.10.3
                    // fails.
                    if (!needTestMin || ComparerVersion(newVersion, versionCourante) <= 0)
                    {
                        if (!needTestMax || ComparerVersion(oldVersion, versionCourante) >= 0)
                        {
                            if (!needTestDateMin || (description.ValidityMinDate.Date <= DateTime.Now.Date))
                            {
                                if (!needTestDateMax || (description.ValidityMaxDate.Date >= DateTime.Now.Date))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        private static int ComparerVersion(Version a, Version b)
        {
            if (a.Major != b.Major) return a.Major.CompareTo(b.Major);
            if (a.Minor != b.Minor) return a.Minor.CompareTo(b.Minor);
            return a.Build.CompareTo(b.Build);
        }

        /// <summary>
        /// Retourne le nom du fichier updater
        /// </summary>
        /// <param name="setupDescription">La description d'un update</param>
        /// <returns>Chaine de caractère</returns>
        public static string ObtientNomFichierUpdater(ContainerDescription setupDescription)
        {
            string nomFichierUpdater = string.Empty;

            if (setupDescription != null)
            {
                foreach (ContainerDescription containerDescription in setupDescription.ContainerDescriptions)
                {
                    foreach (ElementDescription elementDescription in containerDescription.ElementDescriptions)
                    {
                        // Each element overwrites the name, so the UsedValue of the last element
                        // in the last child container wins. With no elements the result stays
                        // empty.
                        nomFichierUpdater = elementDescription.UsedValue;
                    }
                }
            }

            return nomFichierUpdater;
        }

        public static string ObtientExtensionFichierUpdater(ContainerDescription setupDescription)
        {
            string nomFichier = ObtientNomFichierUpdater(setupDescription);

            string extensionFichier = string.Empty;

            if (!string.IsNullOrWhiteSpace(nomFichier))
            {
                // Keeps the last four characters, so "setup.zip" gives ".zip". A name shorter than
                // four characters makes Substring throw.
                extensionFichier = nomFichier.Substring(nomFichier.Length - 4, 4);
            }

            return extensionFichier;
        }
    }
}
