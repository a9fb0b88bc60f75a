using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public partial class SaisiePlanComptableTableauForm : UIForm
    {

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisiePlanComptableTableauModule>();
        }

        public SaisiePlanComptableTableauModule Module
        {
            get
            {
                // Throws InvalidCastException if InternalModule was replaced by another module
                // type.
                return (SaisiePlanComptableTableauModule)InternalModule;
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="SaisiePlanComptableTableauForm"/> class.
        /// </summary>
        public SaisiePlanComptableTableauForm()
        {
            InitializeComponent();

            InitializeModule();

            // Must run after InitializeModule, since Module casts InternalModule and would be null
            // before it; and after InitializeComponent, so the named controls exist when the
            // module wires to the view.
            Module.BrancherVueModule(this);


            // The handlers are attached in code because binding the command directly in XAML does
            // not work for these controls.
            this.xDataGridCptTableau.MouseDoubleClick += XDataGridCptTableau_MouseDoubleClick;
            this.xBtnImprimer.Click               += XBtnImprimer_Click;
        }

        // L'appel direct de la commande Liée dans le Xaml ne fonctionne pas pour ce composant
        private void XBtnImprimer_Click(object sender, RoutedEventArgs e)
        {
            ((DelegateCommand<object>)Module.ImprimerCommand).Execute(this.xDataGridCptTableau);
        }

        // L'appel direct de la commande Liée dans le Xaml ne fonctionne pas pour ce composant
        private void XDataGridCptTableau_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ((ExtendedCommand)Module.OuvrirParametragePlanComptableCommand).Execute(sender);
        }

        /// <summary>
        /// Surcharge de control du F7 si on ne veut pas supprimer la ligne du grillage
        /// </summary>
        private void xDataGridCptTableau_BeginPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Shift+F7 is handled here; Ctrl+F7 has its own key binding on the form, and
            // other F7 presses pass through to the grid unchanged.
            if (e.Key == Key.F7 && e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
            {
                ExtendedDataGridHelper.RecopierCelluleAuDessusEtDeplacerCelluleEnDessous(this.xDataGridCptTableau);
            }
        }
    }
}
