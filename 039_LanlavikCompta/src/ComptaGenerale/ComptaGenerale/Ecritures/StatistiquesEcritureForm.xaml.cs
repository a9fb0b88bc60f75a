using System.Globalization;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Logique d'interaction pour StatistiquesEcritureForm.xaml : saisie de la période et du fichier de sortie
    /// des statistiques d'écritures des dossiers clients.
    /// </summary>
    public partial class StatistiquesEcritureForm : UIForm
    {
        #region Private Methods

        private void InitializeModule()
        {
            InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<StatistiquesEcritureModule>();
        }

        #endregion

        #region Public Properties

        public StatistiquesEcritureModule Module
        {
            get
            {
                return ((StatistiquesEcritureModule)(this.InternalModule));
            }
        }

        #endregion

        public StatistiquesEcritureForm()
        {
            InitializeComponent();
            InitializeModule();
            this.DialogButtonClick += StatistiquesEcritureForm_DialogButtonClick;
        }

        /// <summary>
        /// Ouvre la fenêtre en mode modal.
        /// </summary>
        public void OuvrirModale()
        {
            ShowDialog();
        }

        /// <summary>
        /// Le bouton OK génère le fichier des statistiques pour le filtre saisi ; un filtre invalide garde la
        /// fenêtre ouverte.
        /// </summary>
        private void StatistiquesEcritureForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                if (Module.CurrentItem == null || !Module.CurrentItem.Validate(CultureInfo.CurrentUICulture))
                {
                    e.DialogResult = DialogResult.None;
                    return;
                }

                Module.GenererFichierStatistiquesEcritures();
            }
        }
    }
}
