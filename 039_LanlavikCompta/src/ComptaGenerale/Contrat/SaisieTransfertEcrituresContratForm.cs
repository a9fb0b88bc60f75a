using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Contrat.PassageEcritures.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    ///Formulaire de saisie du transfert des écritures liés à un contrats.
    /// </summary>
    public partial class SaisieTransfertEcrituresContratForm : UIForm
    {
        /// <summary>
        /// Initialisation du module.
        /// </summary>
        private void InitializeModule()
        {
            Module = new SaisieTransfertEcrituresContratModule();
        }

        /// <summary>
        /// Module associé.
        /// </summary>
        public new SaisieTransfertEcrituresContratModule Module { get { return (SaisieTransfertEcrituresContratModule)this.InternalModule; } set { this.InternalModule = value; } }

        /// <summary>
        /// Création d'une instance de SaisieTransfertEcrituresContratForm.
        /// </summary>
        public SaisieTransfertEcrituresContratForm()
        {
            InitializeComponent();

            // Allocated before the try block; if the help lookup throws, the catch below does not
            // run and nothing releases this allocation.
            ManagerPreferenceContrat.AllouerFonctions();
            // Affectation de l'url de l'aide en ligne en fonction du type de licence du produit
            xButtonAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Contrat_Url", "Contrat_Url_Indiv", "Contrat_Signet_Transfert");

            try
            {
                InitializeModule();
                this.DialogButtonClick += new DialogHostButtonClickEventHandler(SaisieTransfertEcrituresContratForm_DialogButtonClick);
                this.Closed += new EventHandler(SaisieTransfertEcrituresContratForm_Closed);
            }
            catch (Exception)
            {
                ManagerPreferenceContrat.DesallouerFonctions();
                throw;
            }
        }

        #region Evenements

        /// <summary>
        /// Evenement appelé après la fermeture de la fenêtre.
        /// </summary>
        /// <param name="sender">L'objet appelant l'évènement.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private void SaisieTransfertEcrituresContratForm_Closed(object sender, EventArgs e)
        {
            // Releases the allocation made in the constructor.
            ManagerPreferenceContrat.DesallouerFonctions();
        }

        /// <summary>
        /// Evenement appelé lors du click sur un bouton de la fenêtre.
        /// </summary>
        /// <param name="sender">L'objet appelant l'évènement.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private void SaisieTransfertEcrituresContratForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Posting runs on OK before the dialog closes; a failed transfer leaves the window
            // open.
            if ((e.DialogResult == DialogResult.OK) && (!Module.TransfertEcrituresContrat()))
            {
                // None cancels the close so the user can change the journals and retry.
                e.DialogResult = DialogResult.None;
            }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Affichage de la fenêtre en mode modal.
        /// </summary>
        /// <param name="parametres">Paramètres affichés.</param>
        public DialogResult ShowModal(ParametresTransfertEcrituresContrat parametres)
        {
            // Parameters must be set before loading, since the last posted entries and preferences
            // are read for this contract.
            Module.Parametres = parametres;
            Module.ChargerInformationsDernieresEcrituresPassees();
            Module.ChargerPreferences();
            // Blocks until the dialog closes; OK is returned only after a successful transfer.
            return this.ShowDialog(DialogHostButton.OKCancel);
         }

        #endregion
    }
}
