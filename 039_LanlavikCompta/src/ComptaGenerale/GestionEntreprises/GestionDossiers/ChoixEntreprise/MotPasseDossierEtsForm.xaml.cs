using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Logique d'interaction pour MotPasseDossierEtsForm.xaml
    /// </summary>
    public partial class MotPasseDossierEtsForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Fields

        /// <summary>
        /// Set only by the Ctrl+Enter path; ShowModal accepts a Cancel result as a success only
        /// while this is true.
        /// </summary>
        private bool _apresBellatroCodeValide;

        #endregion

        #region InitializeModule

        private void InitializeModule()
        {
            InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<MotPasseDossierEtsModule>();
        }

        #endregion InitializeModule

        #region Module

        /// <summary>
        /// Obtient le module de l'interface
        /// </summary>
        /// <value>Le module</value>
        public MotPasseDossierEtsModule Module
        {
            get { return (MotPasseDossierEtsModule)InternalModule; }
            set { InternalModule = value; }
        }
        #endregion Module

        /// <summary>
        /// Initialise une nouvelle instance du form.
        /// </summary>
        public MotPasseDossierEtsForm()
        {
            InitializeComponent();

            InitializeModule();

            // The parameter passed to ShowDialog arrives through this event, so subscribing after
            // InitializeModule makes sure Module exists when it fires.
            PrepareParamChanged += MotPasseDossierEtsForm_PrepareParamChanged;
        }

        private void MotPasseDossierEtsForm_PrepareParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            // Only a Guid parameter is forwarded; any other parameter type leaves DossierId unset.
            if (e.Param is Guid entrepriseId)
            {
                Module.SaisieDepuisChoixEntreprise(entrepriseId);
            }
        }

        /// <summary>
        /// Ouvre le module de l'interface
        /// </summary>
        /// <param name="dossierId">Id du dossier à ouvrir</param>
        /// <returns>L'entreprise choisie, ou null</returns>
        public EntiteChoixEntreprise ShowModal(Guid dossierId)
        {
            // The dossier id becomes the dialog parameter and reaches the module through
            // PrepareParamChanged.
            Lanlavik.Windows.DialogResult dialogResult = ShowDialog(dossierId);
            // OK comes from the password path; the support-code path closes with Cancel, which
            // counts only after a support code was accepted. The dossier is then set only if its
            // load succeeded, so a later Cancel after a failed load still returns null.
            if (dialogResult == Lanlavik.Windows.DialogResult.OK || (dialogResult == Lanlavik.Windows.DialogResult.Cancel && _apresBellatroCodeValide)) //Cancel si on a demandé à accéder au dossier malgré un code incohérence
            {
                return Module.EntiteChoixEntrepriseRetour;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Permet de gérer le control ctrl+entrée grace à l'BellatroCode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExtendedTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The modifier state is read from the keyboard because KeyDown reports only the
            // pressed key; either Ctrl key is accepted.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                if (e.Key == Key.Return)
                {
                    // AskSavCode returns true only when the support code entered is accepted.
                    if (Lanlavik.Progiciel.Windows.Controls.SavCodeForm.AskSavCode())
                    {
                        _apresBellatroCodeValide = true;
                        // With true, the module loads the dossier without a password and stores it
                        // in EntiteChoixEntrepriseRetour.
                        var result = Module.ActionOuvrirDossierApresIsacodeValide(_apresBellatroCodeValide);
                        Module.CheckBusinessResult(result);
                        // The dialog closes only when the load succeeded; on failure the errors
                        // shown by CheckBusinessResult keep it open.
                        if (result.IsSuccess)
                            Lanlavik.Windows.Input.UICommands.Cancel.Execute(null, this);
                    }
                    else
                    {
                        // Reset the flag so an earlier accepted code cannot let a later Cancel
                        // result through.
                        _apresBellatroCodeValide = false;
                        // With false the module calls no service and returns a result with Value
                        // false.
                        var result = Module.ActionOuvrirDossierApresIsacodeValide(_apresBellatroCodeValide);
                        // Adds the wrong-support-code error to that result before it is shown.
                        result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ChoixEntreprise.MotPasseDossierEtsForm.ErreurBellatroCodeIncorrect", Array.Empty<object>());
                        Module.CheckBusinessResult(result);
                    }
                }
            }
        }
    }
}
