using System;
using System.Globalization;
using System.Reflection;
namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Helper permettant de récupérer la version actuelle et empêcher la corruption de données d'une version antérieure à celle actuellement installée
    /// </summary>
    public static class COVersionHelper
    {
        /// <summary>
        /// Millesimé versionné courant au format "Millésimé-Version" (exemple : "2022-25.20.003").
        /// </summary>
        private static string _millesimeVersionne;
        /// <summary>
        /// Road String Propert "millesime".
        /// </summary>
        /// <value>Le millesime à versionner</value>
        public static string MillesimeVersionne
        {
            get
            {
                // Built once from resources and cached; this lazy setup is not locked, so two
                // threads may both build the same value.
                if (_millesimeVersionne == null)
                {
                    _millesimeVersionne = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", ApplicationResources.Instance.GetString("ApplicationInfos.S05CA9FECD73F47d6AF930C2CCE4657D2"), ApplicationResources.Instance.GetString("ApplicationInfos.S489008D7D18C484a8E0D8095BB50173E"));
                }
                return _millesimeVersionne;
            }
        }

        /// <summary>
        ///  Convertit un numéro de version de type int en version de type <see cref="Version"/>
        /// </summary>
        /// <param name="value">Numéro de version d'origine</param>
        /// <returns></returns>
        public static Version ConvertFrom(int value)
        {
            // The int is read as two digits for major, two for minor, then the rest; 2520003 has
            // seven digits and would be split as 25, 20, 3.
            string valeur =
                value.ToString(CultureInfo.InvariantCulture);
            // A value under 1000 has fewer than four digits, so Substring throws; a first
            // component below 10 also shifts all the digits.
            int versionMajeure =
                int.Parse(valeur.Substring(0, 2), CultureInfo.InvariantCulture);
            int versionMineure =
                int.Parse(valeur.Substring(2, 2), CultureInfo.InvariantCulture);
            int versionHierarchique = 0;
            if (valeur.Length > 4)
            {
                versionHierarchique =
                    int.Parse(valeur.Substring(4, (valeur.Length - 4)), CultureInfo.InvariantCulture);
            }
            return new Version(versionMajeure, versionMineure, versionHierarchique);
        }

        /// <summary>
        ///  Convertit un numéro de version de type <see cref="Version"/> en version de type int
        /// </summary>
        /// <param name="value">Version d'origine</param>
        /// <returns></returns>
        public static int ConvertTo(Version value)
        {
            // This is the reverse of ConvertFrom: 25.20.3 becomes "2520003", which is 2520003; a
            // Build over 999 no longer round-trips.
            string format = string.Format(CultureInfo.InvariantCulture, "{0:D2}{1:D2}{2:D3}", value.Major, value.Minor, value.Build);
            return int.Parse(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sépare par composante la version reçue en paramètre
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string[] SplitToArray(Version value)
        {
            if (value != null)
            {
                return value.ToString().Split(new char[] { '.' });
            }
            // A null version gives an array of two null strings; Parse turns that into "." which
            // fails and gives 0.0.
            return new string[2];
        }

        /// <summary>
        /// Fusionne une version existante sous forme de tableau
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Version Parse(string[] value)
        {
            Version versionResultat;
            if (value == null || value.Length <= 0 || !Version.TryParse(string.Join(".", value), out versionResultat))
            {
                versionResultat = new Version();
            }
            return versionResultat;
        }

        /// <summary>
        /// Obtient la version des dll en cours d'utilisation
        /// </summary>
        /// <returns></returns>
        public static string ObtenirVersionCourante()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // This joins Major.Minor.Build, like
            // ObtenirVersionTortaliaFormatee, which uses Build.
            return Convert.ToString(version.Major + "." + version.Minor + "." + version.Build);
        }

        /// <summary>
        /// Obtient la version Tortalia a formater
        /// </summary>
        /// <returns></returns>
        public static string ObtenirVersionTortaliaFormatee()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            int numeroMajeur = version.Major;
            int numeroIntermediaire = version.Minor;
            int numeroRevision = version.Build;
            // Build is -1 when the assembly version has only two parts, so it is raised to 0
            // before formatting.
            return ObtenirVersionFormatee(numeroMajeur, numeroIntermediaire, Math.Max(numeroRevision, 0));
        }

        /// <summary>
        /// Construit la chaine de caractere de la version a partir des composantes
        /// </summary>
        /// <param name="numeroMajeur"></param>
        /// <param name="numeroIntermediaire"></param>
        /// <param name="numeroRevision"></param>
        /// <returns></returns>
        private static string ObtenirVersionFormatee(int? numeroMajeur, int? numeroIntermediaire, int? numeroRevision)
        {
            if (numeroMajeur.HasValue || numeroIntermediaire.HasValue || numeroRevision.HasValue)
            {
                // Parts are padded to 2, 2 and 3 digits, so 25, 20, 3 becomes "25.20.003".
                return string.Format(CultureInfo.InvariantCulture, "{0:00}.{1:00}.{2:000}", numeroMajeur ?? 0, numeroIntermediaire ?? 0, numeroRevision ?? 0);
            }
            return string.Empty;
        }
        /// <summary>
        /// Version du chemin pointant vers la dernière aide en ligne
        /// </summary>
        public static readonly string VERSION_CIBLE_AIDE = "25.20.000";
    }
}
