/*
 * A dialog form that owns an ActualiseDossierAvecScenarioActualisationPersoModule and, when OK is
 * pressed, plays the module's scenario if it is valid. If playing fails, the dialog result is set
 * to Cancel.
 */
#region Espace de noms

using System;

using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Resources;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;


#endregion Espace de noms

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Actualisation du dossier avec un scénario d'actualisation paramétré.
    /// </summary>
    public partial class ActualiseDossierAvecScenarioActualisationPersoForm : UIForm
    {
        private void InitializeModule()
        {
            // Module depends on this assignment, since it casts InternalModule back to this type.
            InternalModule = UIModuleFactory.CreateModule<ActualiseDossierAvecScenarioActualisationPersoModule>();
        }
        
        /// <summary>
        /// Accès au module UI.
        /// </summary>
        public ActualiseDossierAvecScenarioActualisationPersoModule Module
		{
			get { return (ActualiseDossierAvecScenarioActualisationPersoModule)InternalModule; }
		}

        /// <summary>
        /// Constructeur.
        /// </summary>
        public ActualiseDossierAvecScenarioActualisationPersoForm()
        {
            InitializeComponent();

            // The module is created after the components and before the button handler, so the
            // handler always finds a module.
            InitializeModule();
            DialogButtonClick += ActualiseDossierAvecScenarioActualisationPersoForm_DialogButtonClick;
        }

        #region Méthode d'évènement

        private void ActualiseDossierAvecScenarioActualisationPersoForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Other dialog actions pass through without touching the module.
            if (e.Action == DialogHostFlags.OK)
            {
                // An invalid scenario is not played, and the dialog result stays as the host set
                // it.
                if (Module.EstScenarioValide())
                {
                    if (!Module.JouerScenarioActualisation())
                    {
                        // A failed run overrides the OK result with Cancel and leaves the handler.
                        e.DialogResult = DialogResult.Cancel;
                        return;
                    }
                  
                }
            }
        }
        #endregion

        #region Méthode de test

        /// <summary>
        /// Test pour UIFormProxy.
        /// </summary>
        /// <returns>retourne true.</returns>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult businessResult = new BusinessResult();
            // The flag is set on the module, and the returned result is a fresh BusinessResult
            // with nothing added.
            Module.TestUiFormProxy = true;

            return businessResult;
        }
        #endregion

    }

    
}
