/*
 * Shows a modal OK/Cancel dialog in which a PaiementLoyerModule edits an accounting entry and
 * hands back the result. The constructor allocates contract preference functions and releases them
 * if setup throws; otherwise Closed releases them. Closing with OK runs the module's validation
 * and keeps the dialog open when it fails, so an OK result always follows a successful
 * ValiderSaisie.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using System.ComponentModel;


namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public partial class PaiementLoyerForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            this.Module = new PaiementLoyerModule();
        }

        public PaiementLoyerModule Module
        {
            get { return (PaiementLoyerModule)InternalModule; }
            set { InternalModule = value; }
        }

        public PaiementLoyerForm()
            : base()
        {
            this.InitializeComponent();
            // Allocated after InitializeComponent, so a failure there leaves nothing to release.
            ManagerPreferenceContrat.AllouerFonctions();

            try
            {
                InitializeModule();

                this.Closing += PaiementLoyerForm_Closing;
                this.Closed += PaiementLoyerForm_Closed;
            }
            catch (Exception)
            {
                ManagerPreferenceContrat.DesallouerFonctions();
                throw;
            }
        }

        public DialogResult ShowModal(InfoAlimentationEcriture ecriture, out InfoAlimentationEcriture ecritureSortie)
        {
            if (ecriture == null)
                throw new ArgumentNullException("ecriture");

            // An entry with a null or empty movement list is rejected before anything is
            // displayed.
            if (ecriture.ListeInfoAlimentationMouvement == null || ecriture.ListeInfoAlimentationMouvement.Count <= 0)
                throw new ArgumentException("Pas de mouvements dans l'écriture", "ecriture");

            // The out value stays null unless the user confirms with OK.
            ecritureSortie = null;

            this.Module.Afficher(ecriture);

            DialogResult resultat = this.ShowDialog(DialogHostButton.OKCancel);

            if (resultat == DialogResult.OK)
                ecritureSortie = this.Module.EcritureSortie;

            return resultat;
        }

        private void PaiementLoyerForm_Closing(object sender, CancelEventArgs e)
        {
            // Cancel closes without checks; with OK, a false from ValiderSaisie cancels the close.
            if (this.DialogResult == DialogResult.OK)
                e.Cancel = !this.Module.ValiderSaisie();
        }

        private void PaiementLoyerForm_Closed(object sender, EventArgs e)
        {
            ManagerPreferenceContrat.DesallouerFonctions();
        }
    }
}
