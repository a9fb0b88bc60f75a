/*
 * Shows a dialog whose OK button runs the update scenario through this form's module, and turns
 * the dialog result into Cancel when the scenario reports failure. The Module property reads back
 * the module the constructor created, so that module must exist before any button click is
 * handled.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    using System;
    using Lanlavik.Windows.Host;
    using Lanlavik.ComponentModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Data;
    /// <summary>
    /// Formulaire UIControl.
    /// </summary>
    public partial class ActualiseDossierAvecScenarioActualisationEtalonForm : UIForm
    {
        #region ModuleFactory
        
        /// <summary>
        /// Builds the concrete module through the factory and stores it in the base InternalModule,
        /// which Module casts back.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<ActualiseDossierAvecScenarioActualisationEtalonModule>();
        }
        
        /// <summary>
        ///  Property replace creating new property so developper can specifie actual module type.
        /// </summary>
        public new ActualiseDossierAvecScenarioActualisationEtalonModule Module
        {
            get
            {
                return (ActualiseDossierAvecScenarioActualisationEtalonModule)(base.InternalModule);
            }
        }
        
        #endregion
        
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public ActualiseDossierAvecScenarioActualisationEtalonForm()
        {
            // Generated code - do not remove or modify.
            this.InitializeComponent();
            // Runs before the handler is attached, so Module is already set when a click arrives.
            this.InitializeModule();
            this.DialogButtonClick += this.ActualiseDossierAvecScenarioActualisationEtalonForm_DialogButtonClick;
        }

        /// <summary>
        /// ActualiseDossierAvecScenarioActualisationEtalonForm_DialogButtonClick.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">DialogHostButtonClickEventArgs.</param>
        private void ActualiseDossierAvecScenarioActualisationEtalonForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Only the OK action runs the scenario, and other actions keep their result.
            if (e.Action == DialogHostFlags.OK)
            {
                if (!this.Module.JouerScenarioActualisation())
                {
                    // If the scenario returns false, the OK click closes the dialog as Cancel.
                    e.DialogResult = DialogResult.Cancel;
                }
            }
        }
        #endregion
        
        #region Methods

        /// <summary>
        /// Surcharge la propriété IsScrollableDefault.
        /// </summary>
        public override bool IsScrollableDefault
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
