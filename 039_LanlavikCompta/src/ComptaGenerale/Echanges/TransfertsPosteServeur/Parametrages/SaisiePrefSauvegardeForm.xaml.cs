using System.Windows;
using System.Windows.Controls;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    using Lanlavik.Progiciel.Windows;
    using Lanlavik;

    /// <summary>
    /// Interaction logic for SaisiePrefSauvegardeForm.xaml
    /// </summary>
    public partial class SaisiePrefSauvegardeForm : UIForm
    {
        /// <summary>
        /// Instantiate a new IW form.
        /// </summary>
        public SaisiePrefSauvegardeForm()
        {
            // Required to initialize variables
            InitializeComponent();
            // Must run after InitializeComponent and before the handlers below, which all go
            // through Module.
            InitializeModule();

            // Fires before the section changes so the module can prepare; the handler name differs
            // from this form's name.
            PrepareParamChanged += SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged;
            ParamChanged += SaisiePrefTransfertsPosteServeurForm_ParamChanged;

        }
        /// <summary>
        /// Création du Module IW.
        /// </summary>
        private void InitializeModule()
        {
            Module = new SaisiePrefSauvegardeModule();
        }

        /// <summary>
        /// Accès au Module IW.
        /// </summary>
        public new SaisiePrefSauvegardeModule Module
        {
            get
            {
                // The cast throws if InternalModule was set to another module type.
                return (SaisiePrefSauvegardeModule)base.InternalModule;
            }

            set
            {
                base.InternalModule = value;
            }
        }


        /// <summary>
        /// Evénement appelé avant le changement de rubrique.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Forwarded to the module, which holds the preference logic.
            Module.PrepareRubriqueChanged(sender, e);
        }

        /// <summary>
        /// Evénement appelé suite au changement de rubrique.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            ((UIElement)this).UpdateLayout();
            // Layout is updated first so the newly shown section is measured before the module
            // reacts to it.
            Module.RubriqueChanged(sender, e);
        }

    }
}
