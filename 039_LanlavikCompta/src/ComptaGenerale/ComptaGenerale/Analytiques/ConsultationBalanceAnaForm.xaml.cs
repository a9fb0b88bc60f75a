using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// This class is the code behind for the xaml named "ConsultationBalanceAnaForm"
    /// </summary>
    public partial class ConsultationBalanceAnaForm : COSaisieAvecFiltreFormBase
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ConsultationBalanceAnaModule>();
        }

        /// <summary>
        /// Module directly related to the UI of this window
        /// </summary>
        public ConsultationBalanceAnaModule Module
        {
            get
            {
                // Valid only after InitializeModule has run; before that InternalModule is not yet
                // set.
                return (ConsultationBalanceAnaModule)InternalModule;
            }
        }

        /// <summary>
        /// Module directly related to the UI of this window
        /// </summary>
        protected override ICOSaisieAvecFiltreModule COSaisieAvecFiltreModule
        {
            get
            {
                return Module;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ConsultationBalanceAnaForm()
        {
            InitializeComponent();
            InitializeModule();
            // Must run after InitializeModule, since the base setup reads the module through
            // COSaisieAvecFiltreModule.
            BaseInitialize();
            //Permet de binder le grid avec la searchcontrol pour appliquer le style aux colonnes lorsqu'une recherche est effectuée
            xSearchControl.AttachedDataGrid = xGrilleBalanceUIControl.xConsultationBalanceAnaDataGrid;
            //Ajout du binding entre la grid et le navigator
            xNavigator.LinkedDataGrid = xGrilleBalanceUIControl.xConsultationBalanceAnaDataGrid;
            xGrilleBalanceUIControl.xConsultationBalanceAnaDataGrid.MouseDoubleClick += XConsultationBalanceAnaDataGrid_MouseDoubleClick;
            Module.ImprimerEvent += Module_ImprimerEvent;
            this.Closed += ConsultationBalanceAnaForm_Closed;
            // Shifts the chat button by 110 while this form is open; the Closed handler puts it
            // back only when at most one shifted form remains.
            ConsultationBtChatUIRules.DeplacerBoutonChatParReflexion(110d);
        }

        private void XConsultationBalanceAnaDataGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var cellule = ((ExtendedDataGrid)sender).CurrentCell;
            // The double-clicked grid itself is passed to the command as its parameter.
            Module.OuvrirGLAnaCommand.Execute(sender);
        }

        private void ConsultationBalanceAnaForm_Closed(object sender, System.EventArgs e)
        {
            // Only the last open form that shifted the chat button puts it back to 0, so a form
            // closing while another is still open leaves the button shifted.
            if (ConsultationBtChatUIRules.ObtenirNbDeplacementBtChatFormOuverte() <= 1)
                ConsultationBtChatUIRules.DeplacerBoutonChatParReflexion(0d);
        }

        private void Module_ImprimerEvent(object sender, ImprimerGridEventArgs e)
        {
            // The module raises this event to print, and only gets the grid to print from this
            // handler, which sets it on the event arguments.
            e.DataGrid = xGrilleBalanceUIControl.xConsultationBalanceAnaDataGrid;
        }
    }
}
