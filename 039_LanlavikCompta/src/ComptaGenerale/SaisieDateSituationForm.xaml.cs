/*
 * Modal dialog that edits the situation date of the current dossier through
 * SaisieDateSituationModule. The constructor builds the view and creates the module. ShowModal
 * asks the module to load the dates from the filter, shows an OK/Cancel dialog, and saves through
 * the module only when OK is chosen and a current item exists.
 */
using System.Windows;
using Lanlavik.Compta.Common.SaisieDateSituation;
using Lanlavik.Compta.Common.UIEntities;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale
{
    /// <summary>
    /// Logique d'interaction pour SaisieDateSituationForm.xaml
    /// </summary>
    public partial class SaisieDateSituationForm : UIForm
    {
        private void InitializeModule()
        {
            // Called from the constructor after InitializeComponent; the Module property casts
            // this InternalModule back to its type.
            this.InternalModule = UIModuleFactory.CreateModule<SaisieDateSituationModule>();
        }

        /// <summary>
        /// Module associé à la fenêtre
        /// </summary>
        public SaisieDateSituationModule Module
        {
            get { return (SaisieDateSituationModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        public SaisieDateSituationForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
        }

        /// <summary>
        /// Modifier la date de situation (DateDebut et Datefin).
        /// </summary>
        public DialogResult ShowModal( FiltrageSaisieDateSituation filtrageSaisieDateSituation)
        {
            // Loads before the dialog opens so the dates are already set on the module's entity
            // and item when it shows.
            Module.ChargeEtAfficheDateSituation(filtrageSaisieDateSituation);

            DialogResult result = ShowDialog(Lanlavik.Windows.Host.DialogHostButton.OKCancel);

            // With no current item nothing is saved, whichever button was pressed, and the dialog
            // result is returned unchanged.
            if (Module.CurrentItem == null)
                return result;
            
            if (result == DialogResult.OK)
                Module.Enregistrement();

            return result;
        }

    }
}
