using System.Windows.Input;

using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

using Key = System.Windows.Input.Key;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class AjouterBrancheForm : UIForm
    {
        #region Initialisation/Destruction des travaux

        /// <summary>
        /// Initialisation du travail associé à la fenêtre.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<AjouterBrancheModule>();
        }

        /// <summary>
        /// Module MVC de la fenêtre
        /// </summary>
        public AjouterBrancheModule Module
        {
            get
            {
                // Casting fails if InternalModule was set to another module type.
                return (AjouterBrancheModule)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }

        #endregion

        #region Fonctions membres

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public AjouterBrancheForm()
        {
            // Both handlers are attached before InitializeComponent so that no parameter change
            // raised during setup is missed.
            PrepareParamChanged += AjouterBrancheForm_PrepareParamChanged;
            ParamChanged += AjouterBrancheForm_ParamChanged;
            InitializeComponent();
            InitializeModule();

            // The year box length and spin minimum come from the shared rules so the dialog
            // accepts the same year range as validation.
            xTextBoxDateMillesime.MaxLength = (int)GeneralesRules.MillesimeAnneeCaractereMax;
            xTextBoxDateMillesime.SpinButtonsMinValue = GeneralesRules.MillesimeAnneeMin;
        }

        #endregion

        #region Manipulation des touches

        /// <summary>
        /// Initialisation des données
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AjouterBrancheForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A parameter of another type makes this cast throw; a null parameter leaves the
            // module uninitialised.
            var arg = (ParamAjouterBrancheForm)e.Param;

            if (arg != null)
            {
                Module.Initialiser(arg);
            }
        }

        /// <summary>
        /// Focus sur la région TextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AjouterBrancheForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Focus goes to the new-branch name box each time parameters change, so typing can
            // start at once.
            x_iExtendedTextBox_1.Focus();
        }

        /// <summary>
        /// Appuie sur touches permettant de valider le treeview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UIForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms only when the command allows it; otherwise the key press is ignored
            // rather than running an invalid validation.
            if ((e.Key == Key.Return) && (Module.ValiderCommand.CanExecute(null)))
            {
                Module.ValiderCommand.Execute(null);
            }
        }

        #endregion
    }
}
