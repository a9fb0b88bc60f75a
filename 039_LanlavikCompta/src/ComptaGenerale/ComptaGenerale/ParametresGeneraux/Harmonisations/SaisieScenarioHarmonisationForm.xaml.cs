/*
 * Opens the harmonisation scenario entry form and wires it to its module. The constructor builds
 * the view, creates the module through the factory, subscribes to the module's focus event and
 * then calls the module's focus method. The handler for that event puts keyboard focus on the
 * scenario code box. OuvrirDepuisRubanAdministration has the module pick a reference folder and
 * shows the form only when that returns parameters.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Formulaire de la saisie de scénario d'harmonisation
    /// </summary>
	public partial class SaisieScenarioHarmonisationForm : ContexteFormBase
    {

        #region Constructeur

        private void InitializeModule()
		{
            // InternalModule must be set before anything reads Module, because the Module getter
            // only casts this field.
            this.InternalModule = UIModuleFactory.CreateModule<SaisieScenarioHarmonisationModule>();
        }

        /// <summary>
        /// Accesseur pour le module asocié au formulaire
        /// </summary>
        public new SaisieScenarioHarmonisationModule Module
        {
            get
            {
                // The cast throws if InternalModule holds another module type, and yields null
                // before InitializeModule has run.
                return (SaisieScenarioHarmonisationModule)(base.InternalModule);
            }
        }

        /// <summary>
        /// Constructeur qui lance le module
        /// </summary>
        public SaisieScenarioHarmonisationForm()
        {
            // The view is built first so xScenarioUIControl exists when the focus handler runs.
            // The module is created next because the subscription below dereferences Module.
            InitializeComponent();
            InitializeModule();

            // The handler is attached before the call below so that, if that call raises the
            // event, focus is already handled.
            Module.PositionnerFocusSurCodeScenarioHarmonisationEvent += new EventHandler(Module_PositionnerFocusSurCodeScenarioHarmonisationEvent);
            Module.OnPositionnerFocusSurCodeScenarioHarmonisation();
        }

        private void Module_PositionnerFocusSurCodeScenarioHarmonisationEvent(object sender, EventArgs e)
        {
            UIFocusManager.SetFocus(this.xScenarioUIControl.xCodeScenarioExtendedTextBox);
        }
        #endregion

        #region Accès depuis le ruban

        /// <summary>
        /// Ouvre la saisie d'un scénario depuis le ruban d'administration
        /// </summary>
        public void OuvrirDepuisRubanAdministration()
        {
            // A null result means no folder parameters were produced, and the form is then not
            // shown.
            ParamSaisieScenarioHarmo param = Module.SelectionnerDossierEtalon();
            if(param != null)
            {
                this.Show(param);
                // Reference caches are invalidated here, after the form is shown with the selected
                // folder's parameters.
                COCacheHelper.InvaliderCachesEtalon(Module);
            }
        }

        #endregion

    }
}
