/*
 * Code-behind for the VAT control form: the constructor builds the XAML, creates a
 * ControleTVAModule through UIModuleFactory, hooks Closing so the module's interop service is
 * cleaned up, and points the online-help button at a versioned address that depends on the
 * application's operating mode.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Windows.Data;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public partial class ControleTVAForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ControleTVAModule>();
        }

        public ControleTVAModule Module
        {
            get { return (ControleTVAModule)InternalModule; }
            set { InternalModule = value; }
        }

        public ControleTVAForm()
        {
            InitializeComponent();

            InitializeModule();

            Closing += ControleTVAForm_Closing;

            // Prestataire mode uses the "TVA_Url" help key, and every other mode falls back to
            // "TVA_Url_Indiv".
            switch (ApplicationHelper.ModeFonctionnement)
            {
                case ModeFonctionnementApplication.Prestataire:
                    x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url");
                    break;
                default:
                    x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url_Indiv");
                    break;
            }
        }

        private void ControleTVAForm_Closing(object sender, CancelEventArgs e)
        {
            // Module casts InternalModule, so this handler relies on InitializeModule having run
            // in the constructor.
            Module.NettoyerServiceInterop();
        }
    }
}
