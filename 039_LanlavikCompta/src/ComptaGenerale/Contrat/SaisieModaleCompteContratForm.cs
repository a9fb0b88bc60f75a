using System;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieModaleCompteContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieModaleCompteContrat;
using System.Windows.Markup;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Formulaire de saisie modale des comptes généraux lié à un contrat.
    /// </summary>
    public partial class SaisieModaleCompteContratForm : UIForm
    {
        /// <summary>
        /// Initialisation du module.
        /// </summary>
        private void InitializeModule()
        {
            Module = new SaisieModaleCompteContratModule();
        }

        /// <summary>
        /// Module associé.
        /// </summary>
        public new SaisieModaleCompteContratModule Module
        {
            get
            {
                return (SaisieModaleCompteContratModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        /// <summary>
        /// Création d'une instance de SaisieModaleCompteContratForm.
        /// </summary>
        public SaisieModaleCompteContratForm()
        {
            InitializeComponent();

            // Preference functions are allocated before the module exists; every path that
            // allocates must release exactly once, either in the catch below or in the Closed
            // handler.
            ManagerPreferenceContrat.AllouerFonctions();

            try
            {
                InitializeModule();
                this.Closing += new CancelEventHandler(SaisieModaleCompteContratForm_Closing);
                this.Closed += new EventHandler(SaisieModaleCompteContratForm_Closed);
            }
            catch (Exception)
            {
                // If module setup or handler wiring fails, Closed will never be wired, so the
                // allocation is released here before rethrowing.
                ManagerPreferenceContrat.DesallouerFonctions();
                throw;
            }
        }

        /// <summary>
        /// Evenement appelé lors de l'appuie sur un des boutons de bas de page de la fenêtre avant sa fermeture.
        /// </summary>
        /// <param name="sender">L'objet appelant l'évènement.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private void SaisieModaleCompteContratForm_Closing(object sender, CancelEventArgs e)
        {
            // Closing is always allowed unless OK was pressed and validation fails; Cancel or
            // window close skips validation.
            e.Cancel = false;

            if ((this.DialogResult == Lanlavik.Windows.DialogResult.OK) //sur le OK
                    && (!Module.Validate(System.Globalization.CultureInfo.CurrentUICulture)))
            {
                // Cancelling keeps the dialog open so the user can correct the entry instead of
                // losing it.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Evenement appelé après la fermeture de la fenêtre.
        /// </summary>
        /// <param name="sender">L'objet appelant l'évènement.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private void SaisieModaleCompteContratForm_Closed(Object sender, EventArgs e)
        {
            // Releases the allocation made in the constructor; runs once per shown form.
            ManagerPreferenceContrat.DesallouerFonctions();
        }

        /// <summary>
        /// Affichage de la fenêtre en mode modal.
        /// </summary>
        /// <param name="entree">Paramètres d'entrée.</param>
        /// <param name="sortie">Paramètres de sortie.</param>
        public Lanlavik.Windows.DialogResult ShowModal(SaisieModaleCompteContratVisuel entree, out SaisieModaleCompteContratVisuel sortie)
        {
            // Sortie stays null for any result other than OK, including a null entry.
            sortie = null;
            if (entree != null)
            {
                Module.CurrentEntity = entree;

                if (!String.IsNullOrEmpty(Module.CurrentEntity.Numero))
                {
                    // The number is padded with zeros to the ledger's account length, e.g. "512"
                    // becomes "51200000" for a length of 8; an empty number is left empty.
                    Module.CurrentEntity.Numero = CompteRules.CompleterCompte(Module.CurrentEntity.Numero, CaractereCompletionCompte.Zero, 
                        Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                }
                if (!String.IsNullOrEmpty(Module.CurrentEntity.Libelle))
                {
                    // Edit mode starts only when a label is supplied; with a null entry the module
                    // keeps its own entity.
                    Module.BeginEdit();
                }
            }

            Lanlavik.Windows.DialogResult dialogResult = ShowDialog(Lanlavik.Windows.Host.DialogHostButton.OKCancel);

            if (dialogResult == Lanlavik.Windows.DialogResult.OK)
            {
                // Returns the edited entity itself, not a copy, so the caller's entree object
                // carries the same changes.
                sortie = Module.CurrentEntity;
            }
            return dialogResult;
        }
    }
}
