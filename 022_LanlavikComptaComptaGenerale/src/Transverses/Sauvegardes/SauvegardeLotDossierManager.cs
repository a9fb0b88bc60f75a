using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// Classe permettant de gérer la sauvegarde des dossiers d'un lot, en fonction de la liste des fichiers .scg passée en paramètre.
    /// </summary>
    public static class SauvegardeLotDossierManager
    {
        #region Méthodes Publiques

        /// <summary>
        /// Lance l'interop de sauvegarde des dossiers d'un lot.
        /// </summary>
        /// <param name="repertoireDestination">Répertoire de destination de la sauvegarde de chaque lot de dossier.</param>
        /// <param name="repertoireFichierListeDossier">Chemin de fichier de contenant la liste des fichiers .scg à monter dans la sauvegarde.</param>
        /// <param name="estLanceModeSilencieux">Indique si l'interop est lancé en mode silencieux : pas de message utilisateurs</param>
        /// <returns></returns>
        public static BusinessResult SauvegardeDossierParLot(string repertoireDestination, string repertoireFichierListeDossier, bool estLanceModeSilencieux)
        {
            BusinessResult bResult = new BusinessResult();
            // Both paths are checked before the interop is started; if any check fails, nothing is
            // launched.
            bResult.Merge(VerificationRepertoires(repertoireDestination, repertoireFichierListeDossier));            
            if (bResult.IsSuccess)
            {
                // Any errors from the interop are merged into the returned result.
                bResult.Merge(LancerInterop(repertoireDestination, repertoireFichierListeDossier, estLanceModeSilencieux));
            }
            return bResult;
        }

        #endregion Méthodes Publiques

        #region Méthodes Privées

        /// <summary>
        /// Vérification des dossiers passés en paramètres lors de l'appel de l'interop : si un des dossiers passé en paramètre n'existe pas => erreur
        /// </summary>
        /// <param name="repertoireDestination">Répertoire de destination de la sauvegarde.</param>
        /// <param name="repertoireFichierListeDossier">Répertoire du fichier contenant les dossiers.</param>
        /// <returns>The <see cref="BusinessResult"/>.</returns>
        private static BusinessResult VerificationRepertoires(string repertoireDestination, string repertoireFichierListeDossier)
        {
            BusinessResult bResult = new BusinessResult();
            if (string.IsNullOrEmpty(repertoireDestination))
            {
                bResult.AddError(
                    COBusinessErrorKinds.DonneeObligatoire,
                    "ComptaGenerale.Transverses.Erreurs.DonneeObligatoireRepertoireDestination");
            }

            if (string.IsNullOrEmpty(repertoireFichierListeDossier))
            {
                bResult.AddError(
                    COBusinessErrorKinds.DonneeObligatoire,
                    "ComptaGenerale.Transverses.Erreurs.DonneeObligatoireFichierListeDossier");
            }

            // File and folder existence is tested only when both values are present, so an empty
            // value reports just the "required" error.
            if (bResult.IsSuccess)
            {
                // Despite its name, this parameter must be an existing file, namely the list of
                // .scg files.
                if (!File.Exists(repertoireFichierListeDossier))
                {
                    bResult.AddError(
                        COBusinessErrorKinds.Echanges.Sauvegarde.ErreurLocalisationFichier,
                        ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Erreurs.ErreurLocalisationFichier", repertoireFichierListeDossier));
                }

                // Both existence checks run, so a missing file and a missing folder are reported
                // together.
                if (!Directory.Exists(repertoireDestination))
                {
                    bResult.AddError(
                        COBusinessErrorKinds.Echanges.Sauvegarde.ErreurLocalisationRepertoireRacine,
                        ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Erreurs.ErreurLocalisationRepertoireRacine", repertoireDestination));
                }
            }

            return bResult;
        }

        /// <summary>
        /// Lance l'interop de sauvegarde.
        /// </summary>
        /// <param name="repertoireDestination">Répertoire de destination de la sauvegarde de chaque lot de dossier.</param>
        /// <param name="repertoireFichierListeDossier">Chemin de fichier de contenant la liste des fichiers .scg à monter dans la sauvegarde.</param>
        /// <param name="estLanceModeSilencieux">Indique si l'interop est lancé en mode silencieux.</param>        
        /// <returns>The <see cref="BusinessResult"/>.</returns>
        private static BusinessResult LancerInterop(string repertoireDestination, string repertoireFichierListeDossier, bool estLanceModeSilencieux)
        {
            BusinessResult bResult = new BusinessResult();
            // The interop is disposed even if the save throws.
            using (var interop = new SauvegardeLotDossierInterop())
            {
                bResult.Merge(interop.ExecuterSauvegardeDossier(repertoireDestination, repertoireFichierListeDossier, estLanceModeSilencieux));
            }

            return bResult;
        }

        #endregion Méthodes Privées
    }
}
