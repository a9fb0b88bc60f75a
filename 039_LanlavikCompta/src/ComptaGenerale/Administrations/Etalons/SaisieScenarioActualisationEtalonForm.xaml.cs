using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.UIControls;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    ///  saisie d'un scénarion d'activalisation d'un dossier étalon
    /// </summary>
    public partial class SaisieScenarioActualisationEtalonForm : UIForm
    {
        /// <summary>
        /// Module de la fenêtre
        /// </summary>
        public SaisieScenarioActualisationEtalonModule Module
        {
            // The cast holds only because InitializeModule stores a
            // SaisieScenarioActualisationEtalonModule; reading Module before the constructor calls
            // it fails.
            get { return (SaisieScenarioActualisationEtalonModule)InternalModule; }
        }

        public override bool IsScrollableDefault
        {
            get
            {
                // The form does not scroll by default, so the scenario grid control fills the
                // remaining height of the DockPanel.
                return false;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieScenarioActualisationEtalonForm()
        {
            InitializeComponent();

            // The module must exist before the focus event is subscribed, and the subscription
            // must come before the launch or the first focus request is lost.
            InitializeModule();
            Module.PositionnerFocusSurCodeScenarioActualisationEvent +=
                Module_PositionnerFocusSurCodeScenarioActualisationEvent;
            // Asks the module to raise the focus event once, so the code field gets focus as the
            // form opens.
            Module.PositionnerFocusSurCodeScenarioActualisationEventLaunch();
        }

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieScenarioActualisationEtalonModule>();
        }

        /// <summary>
        /// Focus sur la zone
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Module_PositionnerFocusSurCodeScenarioActualisationEvent(object sender, EventArgs e)
        {
            UIFocusManager.SetFocus(xScenarioCode);
        }

        /// <summary>
        /// Charge les scenarios et affiche le premier scénario trouvé (le plus petit Id)
        /// </summary>
        public void SelectionDossierEtalon()
        {
            // The form is shown only when the module reports that a template file was selected;
            // otherwise it stays hidden.
            if (Module.SelectionDossierEtalon())
            {
                Show();
            }
        }
    }
}
