using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// fenêtre pour sélection et chargement d'une vue
    /// </summary>
    public partial class ChargerVueForm
    {
        /// <summary>
        /// Initialisation du module pour cette interface
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ChargerVueModule>();
        }

        /// <summary>
        /// Module lié à cette interface graphique
        /// </summary>
        public ChargerVueModule Module
        {
            get { return (ChargerVueModule)InternalModule; }
        }

        /// <summary>
        /// Constructeur standard
        /// </summary>
        public ChargerVueForm()
        {
            InitializeComponent();
            InitializeModule();
            // Subscribed after the module exists, since the handler writes to Module.
            ParamChanged += ChargerVueForm_ParamChanged;
        }

        /// <summary>
        /// Lors de l'initialisation du paramètre de la fenêtre
        /// </summary>
        /// <param name="sender">Objet invoquant</param>
        /// <param name="e">Arguments</param>
        private void ChargerVueForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Any other parameter type, including null, leaves the module untouched and the list
            // not loaded.
            if (e.Param is Vue)
            {
                // récupération de la vue en cours
                Module.VueEncours = e.Param as Vue;

                // chargement des vues
                Module.ChargerVues(e.Param as Vue);
            }
        }


        /// <summary>
        /// Ouvrir la fenetre de chargement
        /// </summary>
        /// <param name="vueEnCours">Vue en cours</param>
        /// <param name="VueACharger">Vue à charger</param>
        /// <returns>Réponse</returns>
        public DialogResult OuvrirFenetreChargement(Vue vueEnCours, out VueUI VueACharger)
        {
            // The out parameter is cleared first so it stays null unless OK is returned with a
            // selection.
            VueACharger = null;

            DialogResult dr;

            // The dialog is reopened with the same current view until the user either picks a view
            // or closes it another way; cancelling never returns a view.
            do
            {
                // Each reopening passes the current view again, so ParamChanged reloads the list
                // every time.
                dr = ShowDialog(false, vueEnCours);
                if (dr == DialogResult.OK)
                {
                    VueACharger = Module.VueSelectionnee;

                    if (VueACharger == null)
                    {
                        // OK with no selected view only shows a message; the loop then shows the
                        // dialog again.
                        DialogBox.ShowMessage("ComptaGenerale.Transverses.Vues.ChargerVueForm.SelectionVue", MessageBoxButton.OK);
                    }
                }
            }
            while (dr == DialogResult.OK && VueACharger == null);

            return dr;
        }
    }
}
