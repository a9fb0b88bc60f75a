/*
 * Dialog form hosting a ModificationStatutVersionEtatEnLotModule, which the constructor creates
 * through UIModuleFactory right after building the view. OuvrirModale loads the given ParamEtat
 * list and StatutVersion into that module, then shows the form modally with an OK button.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public partial class ModificationStatutVersionEtatEnLotForm : UIForm
    {
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<ModificationStatutVersionEtatEnLotModule>();
        }

        public ModificationStatutVersionEtatEnLotModule Module
        {
            get { return this.InternalModule as ModificationStatutVersionEtatEnLotModule; }
        }

        public ModificationStatutVersionEtatEnLotForm() : base()
        {
            InitializeComponent();
            InitializeModule();
        }

        /// <summary>
        /// Ouverture de la modale avec sélection dans l'aide à la saisie
        /// </summary>
        public Lanlavik.Windows.DialogResult OuvrirModale(List<ParamEtat> listeEtat, StatutVersion statutVersionEtat)
        {
            // The context is loaded before ShowDialog so that the list and the commands'
            // CanExecute reflect the status as soon as the form appears.
            this.Module.InitialiserContexte(listeEtat, statutVersionEtat);
            return this.ShowDialog(Lanlavik.Windows.Host.DialogHostButton.OK);
        }
    }
}
