/*
 * Shows the user-level bank statement preferences form and lets its module do the work. The
 * constructor builds the XAML content, creates a SaisiePrefReleveBancaireUtilisateurModule through
 * the module factory, then subscribes to the form's two parameter events. PrepareParamChanged goes
 * straight to the module's PrepareRubriqueChanged. ParamChanged refreshes the layout first and
 * then calls RubriqueChanged.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Interaction logic for SaisiePrefReleveBancaireUtilisateurForm.xaml
    /// </summary>
    public partial class SaisiePrefReleveBancaireUtilisateurForm : UIForm
    {
        #region Constructeur de la classe

        /// <summary>
        /// Crée une nouvelle instance de la classe <see cref="SaisiePrefReleveBancaireUtilisateurForm"/>.
        /// </summary>
        public SaisiePrefReleveBancaireUtilisateurForm()
        {
            InitializeComponent();
            // The module is created before the event handlers are attached, so Module already
            // holds a value when either event first fires.
            InitializeModule();

            PrepareParamChanged += SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged;
            ParamChanged += SaisiePrefTransfertsPosteServeurForm_ParamChanged;
        }

        #endregion

        #region Méthode privées de la classe

        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.PrepareRubriqueChanged(sender, e);
        }

        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The layout pass runs before the module is told which rubrique is now shown.
            UpdateLayout();
            Module.RubriqueChanged(sender, e);
        }

        #endregion

        #region methode

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisiePrefReleveBancaireUtilisateurModule>();
        }

        /// <summary>
        /// Récupère le module associé à la <see cref="SaisiePrefReleveBancaireUtilisateurForm"/>
        /// </summary>
        public SaisiePrefReleveBancaireUtilisateurModule Module
        {
            // The "as" cast gives null if InternalModule holds a module of another type, whereas
            // the setter only accepts this type.
            get { return InternalModule as SaisiePrefReleveBancaireUtilisateurModule; }
            set { InternalModule = value; }
        }

        #endregion methode

    }
}
