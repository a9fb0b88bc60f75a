/*
 * Code-behind for the modal that transfers loan entries. The constructor allocates the loan
 * preference functions, sets the help button's address according to the licence and creates a
 * PassageEcrituresEmpruntModule. If module setup throws, it releases the preferences again;
 * otherwise they are released when the window closes. ShowModal passes the mode, date range and
 * simulation flag to the module and shows the dialog only if that setup succeeds.
 */
using System;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using System.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public partial class PassageEcrituresEmpruntForm
    {
        private void InitializeModule()
        {
            Module = new PassageEcrituresEmpruntModule();
        }

        /// <summary>
        /// Sets the module as the internal module and gets the internal module as a strongly-typed module.
        /// </summary>
        public PassageEcrituresEmpruntModule Module
        {
            get { return (PassageEcrituresEmpruntModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        public PassageEcrituresEmpruntForm()
        {
            InitializeComponent();
            ManagerPreferenceEmprunt.AllouerFonctions();
            // AideEnLigneRules resolves the three resource keys against the running mode.
            xButtonAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement,
                "Emprunt_Url", "Emprunt_Url_Indiv", "Emprunt_Signet_Transfert");
            try
            {
                InitializeModule();
                this.DialogButtonClick += PassageEcrituresEmpruntForm_DialogButtonClick;
                this.Closed += PassageEcrituresEmpruntForm_Closed;
            }
            catch (Exception)
            {
                ManagerPreferenceEmprunt.DesallouerFonctions();
                throw;
            }
        }

        private void PassageEcrituresEmpruntForm_Closed(object sender, EventArgs e)
        {
            // Pairs with the AllouerFonctions call in the constructor.
            ManagerPreferenceEmprunt.DesallouerFonctions();
        }

        private void PassageEcrituresEmpruntForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Only OK starts the transfer; a failed transfer sets Abort as the dialog
            // result.
            if (e.Action == DialogHostFlags.OK && !Module.Transferer())
                e.DialogResult = DialogResult.Abort;
        }

        public void ShowModal(bool modeComplet, DateTime dateDebut, DateTime dateFin, bool simulation)
        {
            // When Initialiser returns false, the method returns without showing anything.
            if (Module.Initialiser(modeComplet, dateDebut, dateFin, simulation))
                ShowDialog();
        }

    }
}
