/*
 * Hosts the contract-editing window around a SaisieContratModule. One entry point loads a contract
 * by id into a module that is already set. The other builds the view and module from a UI context,
 * allocates contract preference functions and watches the fixed-asset right. Module events drive
 * the window: Close shuts it and TVAChanged resizes grid columns. On Closed the module is
 * notified, the right watch is detached and the preference functions are released, balancing the
 * allocation made by the context entry point.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Rights;
using System;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public partial class ModificationContratForm
    {
        /// <summary>
        /// Right-tracking function for the fixed-asset tab, kept so its PropertyChanged handler can
        /// be detached on close; it stays null when the function manager returns none.
        /// </summary>
        private Function _fonctionOngletAmortissement;

        private void InitializeModule(Guid exerciceConsultation)
        {
            // The module comes from the factory and is then initialised for the given exercise id,
            // with the true flag passed as is.
            this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieContratModule>();

            this.Module.InitialiserModule(exerciceConsultation,true);
        }

        public SaisieContratModule Module
        {
            get { return (SaisieContratModule) InternalModule; }
            set { InternalModule = value; }
        }

        public ModificationContratForm()
        {
        }

        private void ModificationContratForm_Closed(object sender, EventArgs e)
        {
            this.Module.AfterClose();

            if (_fonctionOngletAmortissement != null)
                _fonctionOngletAmortissement.PropertyChanged -=
                    fonctionOngletAmortissement_PropertyChanged;

            ManagerPreferenceContrat.DesallouerFonctions();
        }

        public void ShowModalModification(System.Guid contratId, DateTime dateDebutConsultation, Guid exerciceConsultation)
        {
            // Relies on Module being set beforehand, since neither InitializeComponent nor
            // InitializeModule is called here; handlers attach before loading so events raised
            // while loading reach the window.
            this.Module.Close += Module_Close;
            this.Module.TVAChanged += Module_TVAChanged;

            this.Module.AfficherModification( contratId, dateDebutConsultation, exerciceConsultation);

            // NaN lets the window size itself to its content; the schedule grid also auto-sizes
            // but stays between 50 and 350 units high.
            this.Width = double.NaN;
            this.Height = double.NaN;

            this.xSaisieContratControl.xGrBEcheancier.Height = double.NaN;
            this.xSaisieContratControl.xGrBEcheancier.MinHeight = 50;
            this.xSaisieContratControl.xGrBEcheancier.MaxHeight = 350;
            
            this.Show();
        }

        public void ShowModalModificationContexte(EntityLocalUIContext contexte, Guid exerciceConsultation)
        {
            // Allocated before any setup so the catch can release it if a step throws; on success
            // the release happens in the Closed handler.
            ManagerPreferenceContrat.AllouerFonctions();
            try
            {
                InitializeComponent();
                InitializeModule(exerciceConsultation);

                this.Closed += ModificationContratForm_Closed;
                this.Module.Close += Module_Close;
                this.Module.TVAChanged += Module_TVAChanged;
                
                this.Module.AfficherModification(contexte, exerciceConsultation);

                this.Width = double.NaN;
                this.Height = double.NaN;
                xSaisieContratControl.xGrBEcheancier.Height = double.NaN;
                xSaisieContratControl.xGrBEcheancier.MinHeight = 50;
                xSaisieContratControl.xGrBEcheancier.MaxHeight = 350;

                this.xSaisieContratControl.xGrBEcheancier.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                this.Show();

                // The right is watched only after Show, and GestionImmo is not set here, so only
                // later changes of the right reach the module.
                _fonctionOngletAmortissement =
                    Lanlavik.Windows.Rights.FunctionManager.Instance.GetFunction(
                        IdentifiantFonctionsPreferenceContrat.GestionImmo);

                if (_fonctionOngletAmortissement != null)
                    _fonctionOngletAmortissement.PropertyChanged += fonctionOngletAmortissement_PropertyChanged;

            }
            catch (Exception)
            {
                ManagerPreferenceContrat.DesallouerFonctions();
                throw;
            }
        }

        void Module_Close(object sender, EventArgs e)
        {
            this.Close();
        }
        
        public bool FermerFenetre()
        {
            // The window is brought up through UIManager before closing, and the caller gets
            // whatever Close reports.
            UIManager.Show(this);
            return this.Close();
        }

        private void fonctionOngletAmortissement_PropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            var fonction = sender as Function;

            // GestionImmo is true only when the right type is Update; any other right type turns
            // it off.
            if (this.Module != null)
                this.Module.GestionImmo = fonction.RightType == RightType.Update;

        }

        private void Module_TVAChanged(object sender, EventArgs e)
        {
            // Column widths are recomputed from the current item's CalculerTVA value each time the
            // module signals a VAT change.
            xSaisieContratControl.RafraichirTailleColonnesGrille(this.Module.CurrentItem.CalculerTVA);
        }
    }
}
