/*
 * Code-behind for a form that builds its XAML components and then gets an
 * AutoInstanciationAdministrerModule from UIModuleFactory. The Module property returns that module
 * by casting InternalModule. Key presses in the parameter grid are first passed to the formula
 * editor helper.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for AutoInstanciationAdministrerForm.xaml
    /// </summary>
    public partial class AutoInstanciationAdministrerForm : UIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<AutoInstanciationAdministrerModule>();
        }

        public new AutoInstanciationAdministrerModule Module
        {
            get
            {
                return ((AutoInstanciationAdministrerModule)(this.InternalModule));
            }
        }

        public AutoInstanciationAdministrerForm()
        {
            InitializeComponent();

            this.InitializeModule();
        }

        private void xDataGridParametreAutoInstanciations_BeginPreviewKeyDown(object sender, BeginPreviewKeyDownEventArgs e)
        {
            // The helper receives the focused component and the pressed key, and its answer
            // decides whether the grid keeps its extended key handling for this press.
            e.KeepExtendedDataGridBehavior = EditeurFormule.GrilleAvecEditeurFormuleBeginPreviewKeyDown(BindingHelper.GetFocusComponent(), e.Key);
        }
    }
}
