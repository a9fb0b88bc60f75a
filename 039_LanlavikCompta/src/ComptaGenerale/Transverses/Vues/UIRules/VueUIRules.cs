/*
 * Builds the resource key used for a window's title, and reads or writes the default folder for
 * exported views, stored under the key RepSvgVues in the compta section of the user's ini file
 * through CommonInteropServiceSender. The reader falls back to C:\ when nothing usable is stored.
 * The writer stores only the folder part of a full path and reports a bad path as an error in the
 * returned BusinessResult instead of throwing.
 */
using System;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues.UIRules
{
    public static class VueUIRules
    {
        #region Champs

        private const string REPERTOIRE_EXPORT_VUES = "RepSvgVues";

        #endregion Champs

        #region Méthodes publics

        /// <summary>
        /// Crée une chaine de ressource pour le titre de l'écran à partir du code fenétre.
        /// </summary>
        /// <param name="codeFenetre">code de la fenêtre.</param>
        /// <returns>Code ressource</returns>
        public static string CreerRessourceString(string codeFenetre)
        {
            // Remplace les points par des tirets bas.
            string code = codeFenetre.Replace('.', '_').Trim();

            // For example, " A.B" becomes "ComptaGenerale.Transverses.Vues.Ecran.A_B".
            return "ComptaGenerale.Transverses.Vues.Ecran." + code;
        }

        public static string ObtenirRepertoireDefaut()
        {
            string repertoireDefaut;
            using (var interopSender = new CommonInteropServiceSender())
            {
                repertoireDefaut = interopSender.LireEntreeFichierIniUtilisateur(CommonInteropServiceSender.SECTIONCOMPTA, REPERTOIRE_EXPORT_VUES);
            }

            // A missing, empty or blank ini entry is replaced by the root of drive C.
            if (String.IsNullOrWhiteSpace(repertoireDefaut))
                repertoireDefaut = "C:\\";

            return repertoireDefaut;
        }

        public static BusinessResult DefinirRepertoireDefaut(string cheminComplet)
        {
            BusinessResult result = new BusinessResult();

            string repertoire = null;

            try
            {

                // For "D:\Exports\vue.xml" the stored folder is "D:\Exports".
                repertoire = Path.GetDirectoryName(cheminComplet);

                using (var interopSender = new CommonInteropServiceSender())
                {
                    interopSender.ModifierEntreeFichierIniUtilisateur(CommonInteropServiceSender.SECTIONCOMPTA, REPERTOIRE_EXPORT_VUES,
                                                                      repertoire);
                }
            }
            catch (ArgumentException)
            {
                // Both caught path exceptions give the same error, with the rejected path as its
                // argument; any other exception is not caught here.
                result.AddError(BusinessErrorKinds.IORef.ThrownError,
                    "ComptaGenerale.Transverses.Vues.AdministrerVuesForm.RepertoireInvalide", cheminComplet);

            }
            catch (PathTooLongException)
            {
                result.AddError(BusinessErrorKinds.IORef.ThrownError,
                    "ComptaGenerale.Transverses.Vues.AdministrerVuesForm.RepertoireInvalide", cheminComplet);

            }

            return result;
        }
        #endregion
    }
}
