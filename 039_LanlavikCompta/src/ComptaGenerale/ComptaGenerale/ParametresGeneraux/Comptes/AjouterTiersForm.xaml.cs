using System.Windows;
using System.Windows.Controls;

using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Logique d'interaction pour AjouterTiersForm.xaml
    /// </summary>
    public partial class AjouterTiersForm : UIForm
    {
        #region Constructeur(s)

        /// <summary>
        /// Constructeur de la classe AjouterTiersForm.
        /// </summary>
        public AjouterTiersForm()
        {
            // The components are created before the module, which supplies the item the dialog
            // edits.
            InitializeComponent();
            InitializeModule();
        }

        #endregion
        #region Propriétes
        /// <summary>
        /// Module propre à l'écran.
        /// </summary>
        public AjouterTiersModule Module { get { return (AjouterTiersModule)InternalModule; } }

        #endregion

        #region Méthode(s)

        /// <summary>
        /// Permet de créer le module de la page.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<AjouterTiersModule>();
        }

        /// <summary>
        /// Ouvrir la modale avec gestion du mode création ou association.
        /// </summary>
        /// <returns>Le mode choisi si la modale est validée, sinon null.</returns>
        public ModeCreationOuAssociation? OuvrirModale()
        {
            // Cancelling or closing the dialog returns null, so callers must treat null as doing
            // nothing.
            ModeCreationOuAssociation? resultat = null;

            if (ShowDialog() == DialogResult.OK)
            {
                // The chosen mode is read from the item the module added when it was initialised.
                resultat = Module.CurrentItem.ModeAjoutTiers;
            }
            return resultat;
        }

        #endregion
    }
}
