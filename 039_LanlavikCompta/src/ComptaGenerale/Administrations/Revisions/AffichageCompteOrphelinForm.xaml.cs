using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.AffichageCompteOrphelin;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Logique d'interaction pour AffichageCompteOrphelinForm.xaml
    /// </summary>
    public partial class AffichageCompteOrphelinForm : UIForm
    {
        #region Constructeur

        /// <summary>
        /// Initialisation du module et de la grille
        /// </summary>
        private void InitializeModule()
        {
            // The module must exist before OuvrirAffichageOrphelins is called, which is why the
            // constructor builds it right after InitializeComponent.
            InternalModule = UIModuleFactory.CreateModule<AffichageCompteOrphelinModule>();
        }

        /// <summary>
        /// Affiche la liste des orphelin détecté par la dernière analyse utilisateur
        /// </summary>
        /// <param name="listeOrphelins">Liste des orphelins</param>
        /// <returns>DialogResult</returns>
        public DialogResult OuvrirAffichageOrphelins(List<ProgTrvBrancheIntervCpt> listeOrphelins)
        {
            // The grid is filled before the dialog opens; only an Ok button is offered since the
            // list is for viewing.
            Module.InitialiserContexte(listeOrphelins);

            return ShowDialog(Windows.Host.DialogHostButton.OK);
        }

        public AffichageCompteOrphelinForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        #endregion

        #region Propriétes
        /// <summary>
        /// Hides the base Module with a typed cast of InternalModule; setting a module of another
        /// type makes the getter throw InvalidCastException.
        /// </summary>
        new public AffichageCompteOrphelinModule Module
        {
            get
            {
                return (AffichageCompteOrphelinModule)base.InternalModule;
            }
            set
            {
                base.InternalModule = value;
            }
        }
        #endregion
    }
}
