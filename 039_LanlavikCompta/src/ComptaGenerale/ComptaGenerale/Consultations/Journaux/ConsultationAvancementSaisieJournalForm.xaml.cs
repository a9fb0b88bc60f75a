/*
 * Hosts a consultation screen whose data grid is driven by a module created when the form is
 * built. The constructor creates that module first, then attaches handlers that call into it. The
 * handlers pass lookup setup, printing and grid clicks to the module. Clicked grid columns reach
 * the module as a display index shifted down by three.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    using Lanlavik.CFGIP.Common.Modules;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Common.Tools;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Lookups.Internal;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Input;

    public partial class ConsultationAvancementSaisieJournalForm : ConsultationMajeureFormBase
    {
        // Methods
        public ConsultationAvancementSaisieJournalForm()
        {
            this.InitializeComponent();
            // Must run before any later use of Module, because Module only casts InternalModule,
            // which this call sets.
            this.InitializeModule();
            // Each time the exercice lookup initializes, its filter is filled by
            // ConsultationAvancementSaisieJournalForm_Initialize.
            UILookupModuleBase<ExerciceLookupModule, Exercice, ExerciceView, Guid, FiltreExercice, EntityViewBase<FiltreExercice>>.LookupEvents[this.xExerciceLookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<FiltreExercice>>(this.ConsultationAvancementSaisieJournalForm_Initialize);
            this.xDonneesJnl.MouseDoubleClick += new MouseButtonEventHandler(this.XDonneesJnl_MouseDoubleClick);
            this.xNavFiltreSecondaire.LinkedDataGrid = this.xDonneesJnl;
            this.VideoManager = new Video();
            this.Module.OnFocusCelluleApresJournalDuMois += new EventHandler<EventArgs>(this.Module_OnFocusCelluleApresJournalDuMois);
            base.Activated += new EventHandler(this.ConsultationAvancementSaisieJournalForm_Activated);
            base.Closed += new EventHandler(this.ConsultationAvancementSaisieJournalForm_Closed);
            this.Module.ImprimerEvent += new EventHandler<ImprimerGridEventArgs>(this.Module_ImprimerEvent);
            // The panel binds to the module's Filtres object, so it needs the module created
            // above.
            this.x_iTablePanel_1.DataContext = this.Module.Filtres;
        }

        private void ConsultationAvancementSaisieJournalForm_Activated(object sender, EventArgs e)
        {
            // Messages received while the form was inactive are handled here, each time the form
            // is activated.
            this.Module.TraiterMessagesRecus();
        }

        private void ConsultationAvancementSaisieJournalForm_Closed(object sender, EventArgs e)
        {
            this.Module.NotificationManager.RetirerNotification();
        }

        private void ConsultationAvancementSaisieJournalForm_Initialize(object sender, InitializeLookupModuleEventArgs<FiltreExercice> e)
        {
            // The lookup filter takes its dossier from the default context, and EtatExercice is
            // then cleared.
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.EtatExercice = null;
        }

        private void InitializeModule()
        {
            base.InternalModule = UIModuleFactory.CreateModule<ConsultationAvancementSaisieJournalModule>();
        }

        private void Module_ImprimerEvent(object sender, ImprimerGridEventArgs e)
        {
            // The print request is answered by handing back this form's grid, so the module can
            // print it.
            e.DataGrid = this.xDonneesJnl;
        }

        private void Module_OnFocusCelluleApresJournalDuMois(object sender, EventArgs e)
        {
            // With a current column, its display index minus three is passed: display index 5
            // gives 2. With none, -1 is passed instead.
            if (this.xDonneesJnl.CurrentCell.Column != null)
            {
                this.Module.ControleAvantOuvertureJournalDuMois(this.xDonneesJnl.CurrentCell.Column.DisplayIndex - 3);
            }
            else
            {
                this.Module.ControleAvantOuvertureJournalDuMois(-1);
            }
        }

        private void XDonneesJnl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ExtendedDataGrid grid = sender as ExtendedDataGrid;
            // A double-click that is not on an ExtendedDataGrid, or that comes with no current
            // column, opens nothing.
            if (grid == null || grid.CurrentCell.Column == null)
            {
                return;
            }
            this.Module.OuvrirConsultationJournal(grid.CurrentCell.Column.DisplayIndex - 3);
        }

        // Properties
        public ConsultationAvancementSaisieJournalModule Module
        {
            get
            {
                // This cast only works once InitializeModule has set InternalModule.
                return (ConsultationAvancementSaisieJournalModule) base.InternalModule;
            }
        }
    }
}
