using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Deployment;
using Lanlavik.Data.Deployment;

namespace Lanlavik.CFGIP.Common.Updater
{
    /// <summary>
    /// Manager de mise à jour du paramétrage
    /// </summary>
    public abstract class UpdaterManager
    {
        /// <summary>
        /// Obtient la liste des mises a jour de paramétrage à faire
        /// </summary>
        /// <returns>Liste des fichiers dont il faut mettre à jour le paramétrage</returns>
        protected abstract BusinessResult<List<ParamUpdateState>> ObtientListeMiseAJourParametrage();

        /// <summary>
        /// Permet de gérer des fichiers supplémentaires
        /// </summary>
        /// <param name="fichierCourant">Fichier de mise à jour</param>
        /// <returns>Result de l'opération</returns>
        protected abstract BusinessResult GereFichierSpecifique(ParamUpdateState fichierCourant); 

        /// <summary>
        /// Met à jour le paramétrage
        /// </summary>
        /// <param name="mode">Mode de mise à jour du paramétrage</param>
        public BusinessResult MettreAJourParametrage(UpdaterMode mode = UpdaterMode.Interactif)
        {
            // Update packages are processed in order. After the first failure the remaining ones
            // are skipped, since each iteration checks br first.
            BusinessResult br = new BusinessResult();

            BusinessResult<List<ParamUpdateState>> brResult = this.ObtientListeMiseAJourParametrage();
            br.Merge(brResult);

            // Vérifie le result du business result
            if (br.IsSuccess && brResult.IsSuccess && brResult.Value != null && brResult.Value.Any())
            {
                // Pour chaque fichier à traité
                foreach (ParamUpdateState fileCourant in brResult.Value)
                {
                    // On vérifie si l'on doit mettre à jour le paramétrage
                    if (br.IsSuccess)
                    {
                        bool miseAJourAFaire = false;

                        // Si mode interactif
                        if (mode == UpdaterMode.Interactif)
                        {
                            // Affichage du formulaire de l'updater
                            if (UISetupChoiceForm.Show(fileCourant.ParamPackageDescription.Description, false) == SetupAction.PerformSetup)
                            {
                                miseAJourAFaire = true;
                            }
                        }
                        else if (mode == UpdaterMode.Automatique)
                        {
                            // On ne vérifie pas la mise a jour
                            if (fileCourant.ParamPackageDescription.Description.UpdateType == SetupUpdateLevel.Automatic)
                            {
                                miseAJourAFaire = true;
                            }
                            else // On demande à l'utilisateur si on le fait
                            {
                                // Affichage du formulaire de l'updater
                                if (UISetupChoiceForm.Show(fileCourant.ParamPackageDescription.Description, false) == SetupAction.PerformSetup)
                                {
                                    miseAJourAFaire = true;
                                }
                            }
                        }
                        else if (mode == UpdaterMode.ParamonsDTB)
                        {
                            // Automatique oublie...
                            miseAJourAFaire = true;
                        }

                        // Met à jour le paramétrage
                        if (miseAJourAFaire == true)
                        {
                            BusinessResult brGereFichierSpecifique = this.GereFichierSpecifique(fileCourant);
                            br.Merge(brGereFichierSpecifique);
                        }
                    }
                }
            }

            // Vide le cache
            Lanlavik.Data.CacheHelper.ClearAllCache();

            return br;
        }
    }
}
