using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CopieVersionFeuilTrv;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Logique d'interaction pour CopieVersionFeuilTrvForm.xaml
    /// </summary>
    public partial class CopieVersionFeuilTrvForm : UIForm
    {
        #region Constructeur

        /// <summary>
        /// Initialisation du module
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<CopieVersionFeuilTrvModule>();
        }
        /// <summary>
        /// Permet d'ouvrir la fenêtre en passant des paramètres et de récupérer des données
        /// </summary>
        /// <param name="feuille">Contient les informations de la feuille de travail</param>
        /// <param name="versionACopierId">Permet de recuperer l'ID de la version à copier</param>
        /// <param name="infoNouvelleVersion">Contient les information de la nouvelle version que l'on souhaite crée</param>
        /// <returns></returns>
        public DialogResult ShowDialogAvecPassageDeParametre(FeuilleTravail feuille, Guid versionACopierId, out CopieVersionFeuilTrvUI infoNouvelleVersion)
        {
            // Context must be set before ShowDialog, since the lookup initialisation and the
            // default version number read the worksheet.
            Module.InitialiserContexte(feuille, versionACopierId);
            
            DialogResult dialogresult = ShowDialog(Windows.Host.DialogHostButton.OKCancel); 

            // Read whatever the dialog result; stays null unless a save succeeded, so callers
            // should check for Ok before using it.
            infoNouvelleVersion = Module.InfoNouvelleVersion;

            return dialogresult;
        }

        /// <summary>
        /// constructeur par défaut
        /// </summary>
        public CopieVersionFeuilTrvForm()
        {
            InitializeComponent();
            InitializeModule();
            // Focus goes to the version lookup at construction, before any context is loaded.
            UIFocusManager.SetFocus(xVersion);
        }

        #endregion

        #region Propriétes
        new public CopieVersionFeuilTrvModule Module
        {
            get
            {
                return (CopieVersionFeuilTrvModule)base.InternalModule;
            }
            set
            {
                base.InternalModule = value;
            }
        }
        #endregion
    }
}
