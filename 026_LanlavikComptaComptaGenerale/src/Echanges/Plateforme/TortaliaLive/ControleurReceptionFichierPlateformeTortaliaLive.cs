using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Une instance de cette classe ne permet que la vérification des fichiers transmis par la plateforme avant l'intégration.
    /// </summary>
    public class ControleurReceptionFichierPlateformeTortaliaLive : IControleurReceptionFichierPlateformeTortaliaLive
    {
        #region Methodes

        #region Methodes privées

        /// <summary>
        /// Contrôle la présence de plusieurs fichiers dans la liste de fichiers
        /// </summary>
        /// <param name="fichiers">La liste des fichiers</param>
        /// <returns>Le BusinessResult indiquant si la liste a plusieurs fichiers</returns>
        private static BusinessResult ControlerUnSeulFichierPresent(List<Fichier> fichiers)
        {
            BusinessResult br = new BusinessResult();

            // Raises an error only for two or more files; null or empty lists are left to
            // ControlerListeFichierNonVide.
            if (!fichiers.IsNullOrEmpty() && fichiers.Count > 1)
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.ControleurReceptionFichierPlateformeTortaliaLiveErreurs.TropDeFichiers");
            }

            return br;

        }

        /// <summary>
        /// Contrôle la liste des fichiers n'est pas vide
        /// </summary>
        /// <param name="fichiers">Liste des fichiers</param>
        /// <returns>Le BusinessResult indiquant si la liste est vide</returns>
        private static BusinessResult ControlerListeFichierNonVide(List<Fichier> fichiers)
        {
            BusinessResult br = new BusinessResult();

            if (fichiers.IsNullOrEmpty())
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.ControleurReceptionFichierPlateformeTortaliaLiveErreurs.ListeFichierVide");
            }

            return br;
        }
        #endregion

        #region Methodes publiques

        /// <summary>
        /// Contrôle la liste des fichiers d'un dossier
        /// </summary>
        /// <param name="fichiers">Liste des fichiers</param>
        /// <returns>Le BusinessResult indiquant si pas d'erreur détectée</returns>
        public BusinessResult ControlerDossier(List<Fichier> fichiers)
        {
            // The count check is skipped when the list is empty, so only one error is reported.
            BusinessResult br = ControlerListeFichierNonVide(fichiers);
            if (br.IsSuccess)
                br.Merge(ControlerUnSeulFichierPresent(fichiers));

            return br;
        }

        /// <summary>
        /// Contrôle la liste des fichiers des étalons
        /// </summary>
        public BusinessResult ControlerEtalon(List<Fichier> fichiers)
        {
            // Reference files may arrive several at a time, so only the non-empty check applies.
            return ControlerListeFichierNonVide(fichiers);
        }

        #endregion

        #endregion
    }
}
