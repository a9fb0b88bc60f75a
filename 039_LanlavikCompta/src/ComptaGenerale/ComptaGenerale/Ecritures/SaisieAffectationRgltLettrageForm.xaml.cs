/*
 * Runs a modal dialog around a SaisieAffectationRgltLettrageModule created in the constructor.
 * ShowModal picks the buttons and opens the dialog with the ParamRgltLettrage. The
 * PrepareParamChanged handler then passes that parameter to Module.Initialiser. On OK, the
 * module's lettering result is stored in ParamRetour, and ShowModal returns it once the dialog has
 * closed.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures {
    /// <summary>
    /// Logique d'interaction pour SaisieAffectationRgltLettrageForm.xaml
    /// </summary>
    public partial class SaisieAffectationRgltLettrageForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Constructeur
        /// <summary>
        /// Construteur par défaut initialisant l'UIModule associé à la fenêtre
        /// </summary>
        public SaisieAffectationRgltLettrageForm()
        {
            InitializeComponent();
            // The module must exist before the handlers are attached, because both handlers and
            // ShowModal reach it through Module.
            InitializeModule();
            PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(SaisieAffectationRgltLettrageForm_PrepareParamChanged);
            DialogButtonClick += new Lanlavik.Windows.Host.DialogHostButtonClickEventHandler(SaisieAffectationRgltLettrageForm_DialogButtonClick);
        }
        #endregion

        #region eventHandler
        private void SaisieAffectationRgltLettrageForm_DialogButtonClick(object sender, Lanlavik.Windows.Host.DialogHostButtonClickEventArgs e)
        {
            if (e.Action == Windows.Host.DialogHostFlags.OK)
            {
                // Only OK stores a result, so any other action leaves ParamRetour untouched. The
                // result is taken before CancelEdit drops the pending edit and the window closes.
                Module.ParamRetour = Module.DonnerLettrageRetour(true);
                Module.CancelEdit();
                Close();
            }
        }

        private void SaisieAffectationRgltLettrageForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A null parameter, or one of another type, skips initialisation and leaves the module
            // as it was created.
            ParamRgltLettrage param = e.Param as ParamRgltLettrage;
            if (param != null)
            {
                Module.Initialiser(param);
            }
        }
        #endregion


        #region Methodes publiques
        /// <summary>
        /// Méthode retournant le parametre retourné par le module de saisie
        /// </summary>
        /// <param name="param">Param de lettrage envoyé par l'utilisateur</param>
        /// <returns></returns>
        public MvtInfosLettrage ShowModal(ParamRgltLettrage param)
        {
            Lanlavik.Windows.Host.DialogHostButton defBtn = Windows.Host.DialogHostButton.OK|Windows.Host.DialogHostButton.Cancel;
            // When an affectationExistante is already present, only the OK button is offered. A
            // null param keeps both OK and Cancel.
            if (param != null && param.affectationExistante != null)
            {
                defBtn = Windows.Host.DialogHostButton.OK;
            }
            base.ShowDialog(param, defBtn);
            // This is read after ShowDialog returns, so it holds whatever the OK handler stored,
            // or the earlier value if OK was not clicked.
            return Module.ParamRetour;
        }
        #endregion

        #region UIModule
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieAffectationRgltLettrageModule>();
        }

        /// <summary>
        /// Module associé à cette fenêtre
        /// </summary>
        public SaisieAffectationRgltLettrageModule Module
        {
            get
            {
                return (SaisieAffectationRgltLettrageModule)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }
        #endregion

        public override bool IsScrollableDefault
        {
            get
            {
                // Returning false turns off the form's default scrolling.
                return false;
            }
        }
}
}
