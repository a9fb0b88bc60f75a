/*
 * Builds versioned online-help addresses from a shared resource header, a version segment cut from
 * COVersionHelper.VERSION_CIBLE_AIDE, the resource text for a help file and, optionally, a
 * bookmark after '#'. ObtenirAideSelonLicence picks the file key from the operating mode, and both
 * overloads of ConstruireAdresseVersionnee end in the two-argument one.
 */
using System.Linq;
using System.Text;

using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.Common.Transverses
{
    public static class AideEnLigneRules
    {
        #region Methodes

        private static string DonnerEnteteCommuneAdresseVersionnee()
        {
            StringBuilder result = new StringBuilder(ApplicationResources.Instance.GetString("AideEnLigne.EnteteAdresseCommune"));
            StringBuilder version = new StringBuilder("V");
            // Takes characters 0–1 and 3–4 of the target help version, so "25.20.000" gives
            // "V2520" and the header ends in "V2520/"; the version string must keep its "NN.NN"
            // layout or the segment shifts.
            version.Append(COVersionHelper.VERSION_CIBLE_AIDE.Substring(0, 2)).Append(COVersionHelper.VERSION_CIBLE_AIDE.Substring(3, 2));
            result.Append(version).Append("/");
            return result.ToString();
        }

        public static string ConstruireAdresseVersionnee(string fichierAide)
        {
            return ConstruireAdresseVersionnee(fichierAide, null);
        }

        public static string ConstruireAdresseVersionnee(string fichierAide, string signet)
        {
            StringBuilder result = new StringBuilder(DonnerEnteteCommuneAdresseVersionnee());
            // fichierAide is a resource key suffix, so the appended text is whatever
            // "AideEnLigne." plus that name resolves to.
            StringBuilder key = new StringBuilder("AideEnLigne.").Append(fichierAide);
            result.Append(ApplicationResources.Instance.GetString(key.ToString()));
            // A null or empty bookmark leaves the address without a '#' fragment.
            if (!StringHelper.IsNullOrEmpty(signet))
            {
                key = new StringBuilder("AideEnLigne.").Append(signet);
                result.Append("#").Append(ApplicationResources.Instance.GetString(key.ToString()));
            }
            return result.ToString();
        }

        public static string ObtenirAideSelonLicence(ModeFonctionnementApplication modeFonctionnement, string nomFichierPrestataire, string nomFichierIndiv, string signet)
        {
            string result = string.Empty;
            // Any mode other than Prestataire falls through to the individual file key, and the
            // bookmark is passed unchanged either way.
            if (modeFonctionnement == ModeFonctionnementApplication.Prestataire)
            {
                result = ConstruireAdresseVersionnee(nomFichierPrestataire, signet);
            }
            else
            {
                result = ConstruireAdresseVersionnee(nomFichierIndiv, signet);
            }
            return result;
        }

        #endregion
    }
}
