using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using System;
using System.Text;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Interaction logic for HarmoniserDossierForm.xaml
    /// </summary>
    public partial class HarmoniserDossierForm : UIForm
    {
        #region Constructeur

        /// <summary>
        /// Construction des buttons et des modules client et serveur, ainsi que les propriétés et événements de module.
        /// </summary>
        /// <remarks>Module : HarmoniserDossierModule, Entité courante : ScenarioHarmonisation</remarks>
        public HarmoniserDossierForm()
        {
            // The module is created before the buttons because the OK handler reaches the module
            // through Module, which casts InternalModule.
            InitializeComponent();
            InitializeModule();
            CreationSpecificButtons();
        }

        #endregion

        #region Module

        /// <summary>
        /// Instancier le module.
        /// </summary>
        /// <remarks>Module : HarmoniserDossierModule, Entité courante : ScenarioHarmonisation</remarks>
        private void InitializeModule()
        {
            InternalModule = (IUIModule)UIModuleFactory.CreateModule<HarmoniserDossierModule>();
        }

        /// <summary>
        /// Contient la logique de presentation de l'IHM.
        /// </summary>
        /// <remarks>Module : HarmoniserDossierModule, Entité courante : ScenarioHarmonisation</remarks>
        public new HarmoniserDossierModule Module
        {
            get
            {
                // Module is valid only after InitializeModule has set InternalModule; this cast
                // assumes it holds a HarmoniserDossierModule.
                return (HarmoniserDossierModule)base.InternalModule;
            }
        }


        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Harmoniser le dossier courant
        /// </summary>
        public void HarmoniserDossier()
        {
            // While the default presenter holds anything, the run is refused and the form stays
            // open for the caller to handle.
            if (UIManager.DefaultPresenter.Count > 0)
            {
                DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmonisationErrors.MsgAvertissementLancementTraitement");
                return;
            }
            // The context is reset before every run so the module works on the current ledger.
            Module.InitialiserContexte(null);
            Module.HarmoniserDossier();
            base.Close();
        }

        /// <summary>
        /// Harmoniser une liste de dossiers à partir du dossier étalon courant
        /// </summary>
        public void HarmoniserListeDossier()
        {
            if (UIManager.DefaultPresenter.Count > 0)
            {
                DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmonisationErrors.MsgAvertissementLancementTraitement");
                return;
            }
            Module.InitialiserContexte(null);
            // Only a reference ledger can push a scenario to a list. For any other ledger the form
            // closes without showing the dialog.
            if (Module.DossierCourant.EstEtalon)
            {
                EntityKey scenarioKey = Module.SelectionnerScenarioHarmonisation(false);
                if (scenarioKey != null)
                {
                    Module.ScenarioHarmonisationSelectedKey = scenarioKey;
                    // This call blocks. Clicking OK runs the list alignment through the button
                    // handler, and the form is then closed whichever button was used.
                    base.ShowDialog(DialogHostButton.OK);
                }
            }
            base.Close();
        }

        #endregion

        #region Boutons

        /// <summary>
        /// Permet de créer les boutons spécifiques
        /// </summary>
        /// <remarks>Module : HarmoniserDossierModule, Entité courante : ScenarioHarmonisation</remarks>
        private void CreationSpecificButtons()
        {
            // The OK button is the default button and returns a dialog result of true. Its label
            // comes from the application resources.
            this.SpecificButtonDescriptions.Add
            (
                new DialogButtonDescription
                {
                    Button = DialogHostFlags.OK,
                    Content = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmoniserDossierForm.LancerTraitement"),
                    IsCancel = false,
                    IsDefault = true,
                    WindowDialogResult = true
                }
            );
            // The handler fires for every dialog button but acts only on OK, so Cancel closes the
            // form without running anything.
            this.DialogButtonClick += new DialogHostButtonClickEventHandler(HarmoniserDossierForm_DialogButtonClick);
            this.SpecificButtonDescriptions.Add(
                new DialogButtonDescription
                {
                    Button = DialogHostFlags.Cancel,
                    IsCancel = true                    
                }
            );
        }

        /// <summary>
        /// Méthode gérant l'évènement de clic sur les boutons de la boîte de dialogue
        /// </summary>
        /// <remarks>Module : HarmoniserDossierModule, Entité courante : ScenarioHarmonisation</remarks>
        private void HarmoniserDossierForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                Module.HarmoniserListeDossier();
            }
        }

        #endregion
    }
}
