using System;
using System.Diagnostics;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Classe d'aiguillage vers les différentes fonctions d'entrée dans un dossier
    /// (menus, harmonisation, seconde instance).
    /// </summary>
    public static class LanceurChoixEntreeDossier
    {
        #region Entrée dans un dossier

        /// <summary>
        /// Entre dans le dossier de code donné.
        /// </summary>
        /// <param name="codeDossier">Code du dossier à ouvrir</param>
        /// <param name="typeEntreeDossier">Type d'entrée dans le dossier</param>
        /// <returns>résultat de l'ouverture</returns>
        public static BusinessResult CommandChoixEntreeDossierSelection(string codeDossier, TypeEntreeDossier typeEntreeDossier)
        {
            return ChoixEntreeDossierHelper.OuvrirDossier(codeDossier, typeEntreeDossier);
        }

        /// <summary>
        /// Entre dans le dossier d'identifiant donné.
        /// </summary>
        /// <param name="dossierId">Id du dossier à ouvrir</param>
        /// <param name="typeEntreeDossier">Type d'entrée dans le dossier</param>
        /// <returns>résultat de l'ouverture</returns>
        public static BusinessResult CommandChoixEntreeDossierParId(Guid dossierId, TypeEntreeDossier typeEntreeDossier)
        {
            return ChoixEntreeDossierHelper.OuvrirDossier(dossierId, typeEntreeDossier);
        }

        /// <summary>
        /// Ouvre le contexte hors dossier.
        /// </summary>
        /// <returns>Succès ou non du chargement de l'espace de travail</returns>
        public static BusinessResult CommandChoixEntreeDossierContexteHorsDossier()
        {
            return ChoixEntreeDossierHelper.OuvrirContexteHorsDossier();
        }

        /// <summary>
        /// Indique si la base GC fonctionne en mode mono société.
        /// </summary>
        /// <returns>Vrai en mode de fonctionnement MonoSociete</returns>
        public static bool CommandEstBaseGCMonoSociete()
        {
            return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.MonoSociete;
        }

        #endregion

        #region Ouverture d'un dossier en seconde instance

        /// <summary>
        /// Lance une seconde instance de l'application, dans laquelle l'utilisateur choisit le dossier.
        /// </summary>
        private static void OuvrirDossierSecondeInstanceCommandExecuted(object parameter)
        {
            using (Process processusCourant = Process.GetCurrentProcess())
            {
                Process.Start(new ProcessStartInfo(processusCourant.MainModule.FileName) { UseShellExecute = false });
            }
        }

        /// <summary>
        /// Fournit une commande permettant d'ouvrir un dossier dans une seconde instance de l'application
        /// </summary>
        /// <param name="commandOwnerType">Type du module cible (écran gérant le UIModule)</param>
        /// <returns>DelegateCommand</returns>
        public static DelegateCommand CreerDelegateCommandOuvrirDossierSecondeInstance(Type commandOwnerType)
        {
            return new DelegateCommand("OuvrirDossierSecondeInstanceCommand", commandOwnerType, OuvrirDossierSecondeInstanceCommandExecuted);
        }

        #endregion
    }
}
