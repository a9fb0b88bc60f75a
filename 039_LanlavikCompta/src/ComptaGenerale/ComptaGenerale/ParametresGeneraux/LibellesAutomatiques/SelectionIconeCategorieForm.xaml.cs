using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SelectionIconeCategorie;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public partial class SelectionIconeCategorieForm : UIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SelectionIconeCategorieModule>();
        }

        /// <summary>
        /// module associated to the UI
        /// </summary>
        public SelectionIconeCategorieModule Module
        {
            get { return (SelectionIconeCategorieModule)InternalModule; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SelectionIconeCategorieForm()
        {
            // InitializeComponent must run before the handler hookup below, since x_GrilleIcone
            // only exists once the XAML is loaded.
            InitializeComponent();
            InitializeModule();

            // Sélection de la sélection et fermeture de la fenêtre si double clique
            x_GrilleIcone.ImageDoubleClick += X_GrilleIcone_ImageDoubleClick;

        }

        /// <summary>
        /// Déclencher la commande ok sur le double clique
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void X_GrilleIcone_ImageDoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an icon goes through the same Ok command as the button, so the save
            // handlers run and the selection is recorded before the dialog closes.
            UICommands.Ok.Execute(null, this);
        }

        /// <summary>
        /// Afficher la modal pour la sélection d'icône
        /// </summary>
        /// <returns></returns>
        public string AfficherModale(string nomIcone)
        {

            // The context is set before ShowDialog so the current icon is already highlighted when
            // the window appears.
            Module.InitialiserContexte(nomIcone);

            // Only an Ok result yields a name; any other close returns null, which callers must
            // treat as "no change" rather than "no icon".
            if (ShowDialog() == DialogResult.OK)
            {
                return Module.NomIconeSelectionne;
            }

            return null;
        }

    }
}
