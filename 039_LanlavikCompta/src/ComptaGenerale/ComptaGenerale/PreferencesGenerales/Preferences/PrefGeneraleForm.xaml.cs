/*
 * Creates a PrefGeneraleModule for the general-preferences form and passes the form's
 * parameter-change events on to it. A change goes through two stages: PrepareParamChanged is
 * handed to the module first, then ParamChanged refreshes the layout and hands the change on.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    public partial class PrefGeneraleForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Constructeurs

        public PrefGeneraleForm()
        {
            InitializeComponent();

            // The module is assigned before the handlers are attached, so a handler that fires
            // reaches a module that already exists.
            InitializeModule();

            PrepareParamChanged += SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged;
            ParamChanged += SaisiePrefTransfertsPosteServeurForm_ParamChanged;
        }

        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Stage one of a change: the module gets the sender and event arguments unchanged, so
            // it can prepare the rubric before the change is applied.
            Module.PrepareRubriqueChanged(sender, e);
        }

        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The layout is brought up to date before the module reacts to the change.
            UpdateLayout();
            //On indique à l'UI d'appliquer ce changement dans le code behind
            Module.RubriqueChanged(sender, e);
        }

        #endregion Constructeurs

        #region Méthodes

        /// <summary>
        /// Initialisation du Module de la Form
        /// </summary>
        private void InitializeModule()
        {
            Module = new PrefGeneraleModule();
        }

        #endregion Méthodes

        #region Propriétés

        /// <summary>
        /// Hides the base Module with a typed view of InternalModule, so the setter stores into the
        /// base class's module slot.
        /// </summary>
        public new PrefGeneraleModule Module
        {
            // The "as" cast gives null when InternalModule holds a module of another type.
            get { return InternalModule as PrefGeneraleModule; }
            set { InternalModule = value; }
        }

        #endregion Propriétés
    }
}
