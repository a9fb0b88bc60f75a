using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using System;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// Interaction logic for SaisieExportFichierFECForm.xaml
    /// </summary>
    public partial class SaisieExportFichierFECForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            // The module must exist before Module is read; it is created right after
            // InitializeComponent.
            this.InternalModule = UIModuleFactory.CreateModule<SaisieExportFichierFECModule>();
        }

        /// <summary>
        /// Instance du module contenant la vue de l'export du fichier FEC.
        /// </summary>
        public SaisieExportFichierFECModule Module
        {
            get
            {
                return ((SaisieExportFichierFECModule)(this.InternalModule));
            }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieExportFichierFECForm"/>.
        /// </summary>
        public SaisieExportFichierFECForm()
        {
            InitializeComponent();
            InitializeModule();
            this.DefaultDialogHostButton = DialogHostButton.OK;
            this.DialogButtonClick += SaisieExportFichierFECForm_DialogButtonClick;
        }

        /// <summary>
        /// Gestion du clic sur les boutons.
        /// </summary>
        /// <param name="sender">Parameter non utilisé.</param>
        /// <param name="e">Argument de l'évènement.</param>
        private void SaisieExportFichierFECForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Only the Help action is handled here; saving is handled by the module's SaveExecuted
            // handler.
            if (e.Action == Lanlavik.Windows.Host.DialogHostFlags.Help)
            {
                // Ouvrir la rubrique d'aide en ligne
                UrlHelper.OpenUrl(ObtenirAideSelonLicence());
            }
        }

        private static string ObtenirAideSelonLicence()
        {
            string aideEnLigne;

            ModeFonctionnementApplication mode = ApplicationHelper.ModeFonctionnement;

            // The online help address depends on the operating mode, with a separate key for the
            // individual licence and an empty fallback.
            aideEnLigne = AideEnLigneRules.ObtenirAideSelonLicence(mode,
                                          "Export_FEC_Url",
                                          "Export_FEC_Indiv_Url",
                                          string.Empty);

            return aideEnLigne;
        }
    }
}
