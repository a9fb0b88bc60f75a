/*
 * Hosts the third-party payment batch generation module in a modal dialog. The constructor builds
 * the XAML tree and then creates the module. ShowModaleGeneration opens the dialog with its
 * parameters and reads back the id of the generated batch from the module, but only when the
 * dialog closes with OK. The proxy-test entry point only raises a flag on the module.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Interaction logic for GenerationReglementTiersForm.xaml
    /// </summary>
    public partial class GenerationReglementTiersForm : ContexteFormBase
    {
        private void InitializeModule()
        {
            // The factory-built module is stored in InternalModule, and the Module property below
            // casts it back to its concrete type.
            InternalModule = UIModuleFactory.CreateModule<GenerationReglementTiersModule>();
        }

        /// <inheritdoc />
        public new GenerationReglementTiersModule Module
        {
            get { return (GenerationReglementTiersModule)this.InternalModule; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenerationReglementTiersForm"/> class.
        /// </summary>
        public GenerationReglementTiersForm()
        {
            InitializeComponent();
            // Until this call runs, InternalModule is not set and Module returns null.
            InitializeModule();
        }

        public Guid? ShowModaleGeneration(ParamGenerationReglementTiers param)
        {
            Guid? lotId = null;
            // Any result other than OK returns null; on OK the id is the one the module's save
            // handler stored in IdLotGenere.
            if (ShowDialog(param, DialogHostButton.OKCancel) == DialogResult.OK)
            {
                lotId = Module.IdLotGenere;
            }

            return lotId;

        }

        /// <summary>
        /// Ouvertue test proxy
        /// </summary>
        /// <returns></returns>
        [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethodAttribute()]
        public BusinessResult UIFormProxyOpenerTest()
        {
            var ret = new BusinessResult();
            // With this flag set, the module's InitialiserContexte builds an empty context for a
            // null one instead of throwing ArgumentNullException.
            this.Module.TestUiFormProxy = true;
            return ret;
        }
    }
}
