using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIControls;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Reporting;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public partial class ConsultationLettrageForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Initialise le module de vue associé à cette vue.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ConsultationLettrageModule>();
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ConsultationLettrageForm()
        {
            InitializeComponent();
            // The module must be created before any access to Module, which casts InternalModule
            // and would fail on null.
            InitializeModule();     // Accrochage du module instancié au formulaire
            Loaded += ConsultationLettrageForm_Loaded;
            xFiltreLettrageUIControl.KeyDown += xFiltreLettrageUIControl_KeyDown;
            // The module is wired to the view last, after the components exist and the handlers
            // are attached, so it can reach the named controls.
            Module.BrancherVueModule(this);   // Branchement du module à la vue
        }

        /// <summary>
        /// Gestion du raccourci Enter pour provoquer l'application des filtres.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xFiltreLettrageUIControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                Module.AppliquerFiltreCommandExecute();
                // Marking the key handled stops Enter from also reaching the filter control or a
                // default button.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Chargement initial du formulaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConsultationLettrageForm_Loaded(object sender, RoutedEventArgs e)
        {
            // Size limits apply only when shown as a dialog; docked display keeps the host's
            // layout.
            if (IsDialogShowing)
            {
                MaxWidth = 1024;
                MaxHeight = 768;
                Height = 550;
            }

            // The filter is applied only if it has not been applied yet, so reloading the form
            // does not rerun the query.
            if (Module.EstFiltreApplique == false)
            {
                Module.AppliquerFiltreCommandExecute();
            }
        }

        /// <summary>
        /// Fermeture refusée si traitement en cours
        /// Permet d'éviter un plantage de la fermeture de la vue durant un traitement
        /// </summary>
        /// <param name="e">Annnulation de la fermeture</param>
        public override void OnClosing(CancelEventArgs e)
        {
            // Closing is refused only while processing runs and no auto-matching confirmation is
            // pending; during that confirmation the form may close even though processing is
            // flagged.
            e.Cancel = Module.EstTraitementEnCours && !Module.LettrageAutoUI.EstConfirmationLettrageEnCours;
            if (e.Cancel)
            {
                DialogBox.Warning("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageForm.FermetureImpossible");
            }
            else
            {
                // Base closing logic runs only when closing is allowed, so a refused close leaves
                // the form fully open.
                base.OnClosing(e);
            }
        }

        /// <summary>
        /// Affiche le formulaire en fenêtre modale avec le seul bouton Fermer.
        /// </summary>
        public void ShowModale()
        {
            // Each call adds another Close description, so ShowModale is meant to be called once
            // per instance.
            CreationSpecificButtons();
            // The handler is attached on every call, so repeated calls would run Close more than
            // once per click.
            DialogButtonClick += ConsultationLettrageForm_DialogButtonClick;
            ShowDialog(DialogHostButton.Cancel);
        }

        /// <summary>
        /// Fermeture de la fenêtre si le bouton Fermer est utilisé (DialogButtonClick)
        /// </summary>
        /// <param name="sender">L'appelant</param>
        /// <param name="e">Evénement DialogButtonClick</param>
        private void ConsultationLettrageForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action==DialogHostFlags.Cancel)
            {
                Close();
            }
        }

        /// <summary>
        /// Création du seul bouton "Fermer" que l'on désire présent sur la fenêtre.
        /// </summary>
        private void CreationSpecificButtons()
        {
            SpecificButtonDescriptions.Add(new DialogButtonDescription
                                           {
                                               Button = DialogHostFlags.Cancel,
                                               Content = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageForm.BtnFermer"),
                                               IsCancel = false,
                                               IsDefault = false,
                                               WindowDialogResult= false,
                                               Icon = Lanlavik.Progiciel.Windows.Application.Current.Resources["IconeValide"] as System.Windows.Media.ImageSource
                                           }
                );
        }

        /// <summary>
        /// Retourne le module de vue propre à ce formulaire.
        /// </summary>
        public ConsultationLettrageModule Module
        {
            get { return (ConsultationLettrageModule)InternalModule; }
        }
    }
}
