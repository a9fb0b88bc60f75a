using System;
using System.ComponentModel;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmprunt.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Vue de la Saisie Modale Compte Emprunt
    /// </summary>
    public partial class SaisieModaleCompteEmpruntForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Methodes
        /// <summary>
        /// Initialise le module
        /// </summary>
        private void InitializeModule()
        {
            Module = new SaisieModaleCompteEmpruntModule();
        }
        #endregion

        #region Proprietes
        /// <summary>
        /// Module de la vue
        /// </summary>
        public SaisieModaleCompteEmpruntModule Module
        {
            get
            {
                return (SaisieModaleCompteEmpruntModule)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur de la classe SaisieModaleCompteEmpruntForm
        /// </summary>
        public SaisieModaleCompteEmpruntForm()
        {
            InitializeComponent();
            // The preference functions are allocated before the module is built, so any failure
            // below must release them before rethrowing; otherwise they stay allocated with no
            // Closed handler to free them.
            ManagerPreferenceEmprunt.AllouerFonctions();
            try
            {
                InitializeModule();

                Closing += SaisieModaleCompteEmpruntForm_Closing;
                Closed += SaisieModaleCompteEmpruntForm_Closed;
                xEtbxLibelleCompte.Loaded += new RoutedEventHandler(xEtbxLibelleCompte_Loaded);
            }
            catch (Exception)
            {
                // Closed never fires for a form that failed to construct, so the release has to
                // happen here.
                ManagerPreferenceEmprunt.DesallouerFonctions();
                throw;
            }
        }
        #endregion
        #region Evenements Form

        private void SaisieModaleCompteEmpruntForm_Closing(object sender, CancelEventArgs e)
        {
        }

        private void SaisieModaleCompteEmpruntForm_Closed(object sender, EventArgs e)
        {
            // Pairs with AllouerFonctions in the constructor; every form that finished
            // construction releases exactly once here.
            ManagerPreferenceEmprunt.DesallouerFonctions();
        }
        #endregion


        #region Methodes

        /// <summary>
        /// Affiche le Dialog Modal de la saisie modal compte emprunt 
        /// </summary>
        /// <param name="entree">l'entrée</param>
        /// <param name="sortie">le résultat</param>
        /// <returns>le résultat du dialog modal</returns>
        public DialogResult ShowModal(SaisieModaleCompteEmpruntVisuel entree, out SaisieModaleCompteEmpruntVisuel sortie)
        {
            // Stays null unless the user confirms with OK, so a cancelled dialog never hands back
            // the edited entity.
            sortie = null;

            if (entree != null)
            {
                Module.CurrentEntity = entree;
                if (!string.IsNullOrEmpty(Module.CurrentEntity.Numero))
                {
                    // The number is padded on the right up to the file's account length, so an
                    // entered number shorter than TailleNumeroCompte is shown at full length.
                    Module.CurrentEntity.Numero = CompteRules.CompleterCompte(Module.CurrentEntity.Numero, CaractereCompletionCompte.Droite, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                }
                if (!string.IsNullOrEmpty(Module.CurrentEntity.Libelle))
                {
                    // Labels longer than the maximum are cut rather than rejected, so the dialog
                    // always opens on a value it accepts.
                    if (Module.CurrentEntity.Libelle.Length > CompteEmpruntRules.LibelleLongueurMaximale)
                    {
                        Module.CurrentEntity.Libelle = Module.CurrentEntity.Libelle.Substring(0, CompteEmpruntRules.LibelleLongueurMaximale);
                    }
                    // Editing is begun only when a label is present; an entry with an empty or
                    // null label opens without BeginEdit.
                    Module.BeginEdit();
                }
            }

            // Affiche le Dialogue ne redimentionnable modale et Valider ou Cancel
            DialogResult result = this.ShowDialog(DialogHostButton.OKCancel);
            // Any result other than OK, including Cancel, leaves sortie null.
            if (result == DialogResult.OK)
            {
                //Renvoi la Sortie au parent
                sortie = Module.CurrentEntity;
            }
            return result;
        }
        #endregion

        #region Evenements
        /// <summary>
        /// Evenement Loaded pour le txtbox libellé du compte
        /// permet de focuser le txtbox
        /// </summary>
        /// <param name="sender">la source qui a déclenché l'événement</param>
        /// <param name="e">les données d'événement</param>
        private void xEtbxLibelleCompte_Loaded(object sender, RoutedEventArgs e)
        {
            //Positionnement du focus sur le lib
            xEtbxLibelleCompte.Focus();
        }
        #endregion
    }
}
